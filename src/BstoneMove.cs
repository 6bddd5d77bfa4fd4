/*
 * Moves a 2D body sideways in a random direction, reversing it when a short downward probe ahead
 * of it hits the "block" layer; Awake caches the body and starts Think.
 */
using UnityEngine;

public class BstoneMove : MonoBehaviour
{
    public int StoneMove1;

    Rigidbody2D RB;

    // Start is called before the first frame update
    void Start()
    {
       
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void FixedUpdate()
    {
        RB.velocity = new Vector2(StoneMove1 * 0.2f, 0);

        Vector2 frontVec = new Vector2(RB.position.x + StoneMove1 * 2.4f, RB.position.y);
        
        Debug.DrawRay(frontVec, Vector2.down, new Color(0, 1, 0));

        RaycastHit2D rayHit2 = Physics2D.Raycast(frontVec, Vector2.down, 1, LayerMask.GetMask("block"));

        if(rayHit2.collider != null && StoneMove1 != 0)
        {
            StoneMove1 = StoneMove1 * (-1);
            CancelInvoke();
        }
    }

    private void Awake()
    {
        RB = GetComponent<Rigidbody2D>();

        Invoke("Think", 0f);
    }


    void Think()
    {
        // Random.Range with ints excludes the upper bound, so this yields -1, 0 or 1; 0 means
        // standing still, so Think reschedules itself until it gets a nonzero direction.
        StoneMove1 = Random.Range(-1, 2);

        if (StoneMove1 == 0)
        {
            Invoke("Think", 0f);
        }
        else
        {
            CancelInvoke();
        }
        
    }
}
