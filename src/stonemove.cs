using UnityEngine;

/// <summary>
/// Drifts an object slowly in a random direction and rerolls the direction every 40 s.
/// </summary>
public class stonemove : MonoBehaviour
{ //속도랑 방향
    public int Newmove;
    public int StoneUp;

    Rigidbody2D rigid;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }


    private void FixedUpdate()
    {

    }

    void Think()
    {//-1면 왼쪽 1면 오른쪽
        // A result of 0 rolls again right away, so the horizontal direction always ends up as -1
        // or 1.
        Newmove = Random.Range(-1, 2);

        if (Newmove == 0)
        {
            Invoke("Think", 0f);
        }
        else
        {
            Invoke("Poop", 0f);
        }

    }

    void Awake()
    {
        // Invoke with 0 delay runs after Awake returns, so rigid is assigned before Poop uses it.
        Invoke("Think", 0f);
        Invoke("Poop", 0f);
        Invoke("Upstone", 0f);
        rigid = GetComponent<Rigidbody2D>();

    }
    void Upstone()
    {
        StoneUp = Random.Range(-1, 2);
        Invoke("Upstone", 40f);

    }

    void Poop()
    {
        // With Newmove 1 and StoneUp -1, the velocity is (0.6, -0.4).
        rigid.velocity = new Vector2(Newmove * 0.6f, StoneUp * 0.4f);//속도
        Invoke("Think", 40f);


    }

}
