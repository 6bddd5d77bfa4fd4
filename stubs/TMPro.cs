// A plain stand-in for TextMeshPro: a text component that holds its string and draws nothing.
namespace TMPro
{
    public class TextMeshProUGUI : UnityEngine.Component
    {
        public string text;
    }
}
