// The start: builds the game's scene and plays it from commands typed one a line.
new Scene().Play(System.Console.In);
