/*
 * Runs a tap-to-break loop on the object it is attached to. Each left-button release while no UI
 * is open lowers a health value by a random damage tier, spawns a matching number popup and
 * squashes the object's scale through chained Invoke calls. When health reaches zero, a timed
 * death sequence plays. After it, des raises the level, refills health to 300 + 50 × level, and
 * has create and ddada spawn one random decoration from a pool that widens with the level. Static
 * counters remember how many of each decoration exist so Awake can rebuild them, while FixedUpdate
 * keeps the level in PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class oddtouch : MonoBehaviour
{//스크립트
    /// <summary>
    /// Current health. Awake and des set it to 300 + 50 × DieCount, so level 2 starts at 400, and
    /// each damaging click subtracts damage from it.
    /// </summary>
    public static float point;//터치한 오브젝트에 받아오는 점수
    //------오브젝트 개수 가저오기------
    public static int Stones; //돌
    public static int glassblcoks; //유리 블럭
    public static int flowerglassblcoks; //꽃 유리 블럭
    public static int flowerdirtislands; //꽃 땅
    public static int UFOs; //UFO
    public static int trees; //나무
    public static int treeBs; //꽃 나무
    public static int diamondblackStones; //다이아 어두운 돌
    public static int diamondstones; //다이아 돌
    public static int cascles; //카싹 조각
    public static int meteors; //운석
    public static int meteorsB; //꽃운석
    public static int dirtislands; //섬
    public static int waterislands; //꽃 섬

    //------프리팹------
    //데미지 프리팹
    public GameObject crush;
    /// <summary>
    /// Number popup prefabs for damage tiers 2 to 11 in this order, with crush used for tier 1;
    /// Update picks one by the damage value.
    /// </summary>
    public GameObject Scri;
    public GameObject Ncri;
    public GameObject Bcri;
    public GameObject BScri;
    public GameObject Rcri;
    public GameObject BRcri;
    public GameObject EightC;
    public GameObject NineC;
    public GameObject TenC;
    public GameObject ElvenC;
    //오브젝트 프리팹
    public GameObject flashGO;
    public GameObject stoneclone;
    public GameObject unlock;
    public GameObject treeO;
    public GameObject treeOB;
    public GameObject glassblcokO;
    public GameObject meteorO;
    public GameObject meteorOB;
    public GameObject UFOO;
    public GameObject glassblcokOB;
    public GameObject DirtIslandO;
    public GameObject DirtIslandOB;
    public GameObject waterIslandOB;
    public GameObject DiamondDarkStoneO;
    public GameObject DiamondStoneO;
    public GameObject CascleO;
    //사운드
    public AudioSource sound;
    //소리 파일
    public AudioClip hit;
    //--------------------부파--------------------
    private float RandomX;
    private float RandomY;
    private float RandomZ;
    //데미지
    int cri = 0;//카운트
    /// <summary>
    /// 0 lets clicks deal damage. It is 1 from the moment health hits zero until des clears it, so
    /// clicks during the death sequence still play the sound and reroll but subtract nothing.
    /// </summary>
    int stroy;//스토리
    /// <summary>
    /// Tier from 1 to 11, chosen at the end of a click and applied on the next one.
    /// </summary>
    int damage;//대미지
    //애니메이션
    Animator ani;//애니

    /// <summary>
    /// The level, saved to PlayerPrefs under "DieCount" on every FixedUpdate and read back in
    /// Awake.
    /// </summary>
    public static int DieCount;
    public static float saveVer;

    /// <summary>
    /// Roll from create that ddada maps onto a decoration kind; it starts at 0, which no ddada
    /// range covers.
    /// </summary>
    int RandomCreate; //돌 랜덤생성

    private void Awake()
    {
        // Fetched first because the following steps set its emotion parameter; Start later
        // replaces the 5 set here with 1.
        ani = GetComponent<Animator>();
        ani.SetFloat("emotion", 1);
        // GetInt returns 0 when there is no saved key, so a fresh install starts at level 0; the
        // saved level is read before health is set from it.
        DieCount = PlayerPrefs.GetInt("DieCount");
        point = 300 + DieCount * 50;
        // Holds the same full-health value that point starts from.
        saveVer = 300 + DieCount * 50;
        GameObject.Instantiate(flashGO, new Vector3(0, 0, 0), transform.rotation);

        ani.SetFloat("emotion", 5);//디졸브에서 돌


        // Each kind respawns as many objects as its count, and the count is kept for the next reload.
        for (int i = 0; i < Stones; i++)//돌생성
        {
            GameObject.Instantiate(stoneclone, new Vector3(0, 0, 0), transform.rotation);
        }
        for (int i = 0; i < meteors; i++)//운석
        {
            GameObject.Instantiate(meteorO, new Vector3(0, 0, 0), transform.rotation);
        }
        for (int i = 0; i < meteorsB; i++)//꽃운석
        {
            GameObject.Instantiate(meteorOB, new Vector3(0, 0, 0), transform.rotation);
        }
        for (int i = 0; i < dirtislands; i++)//섬 땅
        {
            // RandomX is 0 here, so every respawned dirt island lands at (0, 5), while ddada
            // places new ones at a rolled x.
            GameObject.Instantiate(DirtIslandO, new Vector3(RandomX, 5, 0), transform.rotation);
        }
        for (int i = 0; i < waterislands; i++)//섬물
        {
            GameObject.Instantiate(waterIslandOB, new Vector3(RandomX, RandomY, 0), transform.rotation);
        }
        for (int i = 0; i < flowerglassblcoks; i++)//꽃 블럭
        {
            GameObject.Instantiate(glassblcokOB, new Vector3(0, 0, 0), transform.rotation);
        }
        for (int i = 0; i < flowerdirtislands; i++)//꽃 땅
        {
            GameObject.Instantiate(DirtIslandOB, new Vector3(RandomX, 6, 0), transform.rotation);
        }
        for (int i = 0; i < UFOs; i++)//UFO
        {
            GameObject.Instantiate(UFOO, new Vector3(RandomX, 0, 0), transform.rotation);
        }
        for (int i = 0; i < glassblcoks; i++)//유리
        {
            GameObject.Instantiate(glassblcokO, new Vector3(RandomX, 4, 0), transform.rotation);
        }
        for (int i = 0; i < diamondblackStones; i++)//다이아 어두운 돌
        {
            GameObject.Instantiate(DiamondDarkStoneO, new Vector3(0, 0, 0), transform.rotation);
        }
        for (int i = 0; i < diamondstones; i++)//diamondstones
        {
            GameObject.Instantiate(DiamondStoneO, new Vector3(0, 0, 0), transform.rotation);
        }
        for (int i = 0; i < treeBs; i++)//꽃나무
        {
            GameObject.Instantiate(treeOB, new Vector3(RandomX, 2, 0), transform.rotation);
        }
        for (int i = 0; i < trees; i++)//나무
        {
            GameObject.Instantiate(treeO, new Vector3(RandomX, 3, 0), transform.rotation);
        }
        for (int i = 0; i < cascles; i++)//카싹 조각
        {
            GameObject.Instantiate(CascleO, new Vector3(0, 0, 0), transform.rotation);
        }


    }

    private void Update()
    {

        // Clicks are ignored whenever UI_On_Manger.UI_On is not 0.
        if (UI_On_Manger.UI_On == 0)//UI가 꺼져있을때만
        {
            if (Input.GetMouseButtonUp(0))//왼쪽키
            {
                sound.PlayOneShot(hit);//소리


                // Chooses the roll range by level. The checks overlap at 5, 10, 15 and every later
                // step, and the last matching one wins, so level 5 rolls 1 to 129 and level 20
                // rolls 1 to 154.
                if (DieCount <= 5)
                {
                    cri = Random.Range(1, 101);
                }
                //크리2
                if (DieCount <= 10 && DieCount >= 5)
                {
                    cri = Random.Range(1, 130);
                }
                //크리3
                if (DieCount <= 15 && DieCount >= 10)
                {
                    cri = Random.Range(1, 140);
                }
                //크리4
                if (DieCount >= 15)
                {
                    cri = Random.Range(1, 150);
                }
                //크리5
                if (DieCount >= 20)
                {
                    cri = Random.Range(1, 155);
                }
                //크리6
                if (DieCount >= 25)
                {
                    cri = Random.Range(1, 160);
                }
                //크리7
                if (DieCount >= 30)
                {
                    cri = Random.Range(1, 165);
                }
                //크리8
                if (DieCount >= 35)
                {
                    cri = Random.Range(1, 170);
                }
                //랜덤숫자
                //데미지
                if (stroy == 0)
                {
                    // Three up calls 0.01 s apart make the hit squash; up explains how the scale
                    // returns.
                    Invoke("up", 0.02f); //~up함수  커짐
                    Invoke("up", 0.03f);
                    Invoke("up", 0.04f);


                    // The damage applied here is the value rolled at the end of the previous
                    // click, since the roll below runs afterwards. Before any click it is 0, so
                    // the first click subtracts nothing and spawns no popup. The popup also uses
                    // the previous click's RandomX and RandomY.
                    point = point - damage;
                    if (damage == 1)
                    {
                        GameObject crush_mdl = GameObject.Instantiate(crush, new Vector3(RandomX, RandomY, 0), transform.rotation);
                        // Tiers 1 to 3 are launched upward with impulses of 5, 4.5 and 4.3; tiers
                        // 4 and above get only 0.1.
                        crush_mdl.GetComponent<Rigidbody2D>().AddForce(Vector2.up * 5, ForceMode2D.Impulse);//튀겨져나감
                    }

                    if (damage == 2)
                    {
                        GameObject crush_mdl = GameObject.Instantiate(Scri, new Vector3(RandomX, RandomY, 0), transform.rotation);
                        crush_mdl.GetComponent<Rigidbody2D>().AddForce(Vector2.up * 4.5f, ForceMode2D.Impulse);//튀겨져나감
                    }

                    if (damage == 3)
                    {
                        GameObject crush_mdl = GameObject.Instantiate(Ncri, new Vector3(RandomX, RandomY, 0), transform.rotation);
                        crush_mdl.GetComponent<Rigidbody2D>().AddForce(Vector2.up * 4.3f, ForceMode2D.Impulse);//튀겨져나감
                    }

                    if (damage == 4)
                    {
                        GameObject crush_mdl = GameObject.Instantiate(Bcri, new Vector3(RandomX, RandomY, 0), transform.rotation);
                        crush_mdl.GetComponent<Rigidbody2D>().AddForce(Vector2.up * 0.1f, ForceMode2D.Impulse);//튀겨져나감
                    }

                    if (damage == 5)
                    {
                        GameObject crush_mdl = GameObject.Instantiate(BScri, new Vector3(RandomX, RandomY, 0), transform.rotation);
                        crush_mdl.GetComponent<Rigidbody2D>().AddForce(Vector2.up * 0.1f, ForceMode2D.Impulse);//튀겨져나감
                    }

                    if (damage == 6)
                    {
                        GameObject crush_mdl = GameObject.Instantiate(Rcri, new Vector3(RandomX, RandomY, 0), transform.rotation);
                        crush_mdl.GetComponent<Rigidbody2D>().AddForce(Vector2.up * 0.1f, ForceMode2D.Impulse);//튀겨져나감
                    }

                    if (damage == 7)
                    {
                        GameObject crush_mdl = GameObject.Instantiate(BRcri, new Vector3(RandomX, RandomY, 0), transform.rotation);
                        crush_mdl.GetComponent<Rigidbody2D>().AddForce(Vector2.up * 0.1f, ForceMode2D.Impulse);//튀겨져나감

                    }

                    if (damage == 8)
                    {
                        GameObject crush_mdl = GameObject.Instantiate(EightC, new Vector3(RandomX, RandomY, 0), transform.rotation);
                        crush_mdl.GetComponent<Rigidbody2D>().AddForce(Vector2.up * 0.1f, ForceMode2D.Impulse);//튀겨져나감
                    }

                    if (damage == 9)
                    {
                        GameObject crush_mdl = GameObject.Instantiate(NineC, new Vector3(RandomX, RandomY, 0), transform.rotation);
                        crush_mdl.GetComponent<Rigidbody2D>().AddForce(Vector2.up * 0.1f, ForceMode2D.Impulse);//튀겨져나감

                    }

                    if (damage == 10)
                    {
                        GameObject crush_mdl = GameObject.Instantiate(TenC, new Vector3(RandomX, RandomY, 0), transform.rotation);
                        crush_mdl.GetComponent<Rigidbody2D>().AddForce(Vector2.up * 0.1f, ForceMode2D.Impulse);//튀겨져나감

                    }

                    if (damage == 11)
                    {
                        GameObject crush_mdl = GameObject.Instantiate(ElvenC, new Vector3(RandomX, RandomY, 0), transform.rotation);
                        crush_mdl.GetComponent<Rigidbody2D>().AddForce(Vector2.up * 0.1f, ForceMode2D.Impulse);//튀겨져나감

                    }
                }

                //------애니메이션 전환------
                if (point >= (300 + DieCount * 50) / 3)
                {
                    ani.SetFloat("emotion", 5);
                }

                if (point <= (300 + DieCount * 50) / 2)
                {
                    ani.SetFloat("emotion", 4);
                }
                if (point <= (300 + DieCount * 50) / 2 - (300 + DieCount * 50) / 5)
                {
                    ani.SetFloat("emotion", 3);
                }

                // Starts the death sequence: six Die pulses over two seconds, boom at 2.2 s and
                // des at 2.5 s, which levels up and restores damage.
                if (point <= 0)//점수저장
                {
                    stroy = 1;
                    // Raising health above zero keeps this block from firing again on clicks made
                    // during the sequence.
                    point = 100;// 디졸브 했을때 돌 나오는거 방지
                    Invoke("Die", 0);
                    Invoke("Die", 0.5f);
                    Invoke("Die", 1f);
                    Invoke("Die", 1.3f);
                    Invoke("Die", 1.5f);
                    Invoke("Die", 2f);

                    Invoke("boom", 2.2f);//화려해지기
                    ani.SetFloat("emotion", 1);//행성할때 돌 사라짐
                    Invoke("des", 2.5f);//행성
                }
                // Maps the roll to a tier: 1–60 gives 1, 61–85 gives 2, 86–95 gives 3 and 96–100
                // gives 4, and each higher band also needs a minimum level. Because later checks
                // override earlier ones, a roll of exactly 100 at level 5 or above becomes tier 5,
                // not 4.
                if (cri >= 0 && cri <= 60)//나름 확률이 높은 공격
                {
                    damage = 1;
                }
                if (cri >= 61 && cri <= 85)
                {
                    damage = 2;
                }
                if (cri >= 86 && cri <= 95)
                {
                    damage = 3;
                }
                if (cri >= 96 && cri <= 100)
                {
                    damage = 4;
                }
                //크리5
                if ((cri >= 100 && cri <= 130) && DieCount >= 5)
                {
                    damage = 5;
                }
                //크리6
                if ((cri >= 131 && cri <= 140) && DieCount >= 10)
                {
                    damage = 6;
                }
                //크리7
                if ((cri >= 141 && cri <= 145) && DieCount >= 15)
                {
                    damage = 7;
                }
                //크리8
                if ((cri >= 146 && cri <= 150) && DieCount >= 20)
                {
                    damage = 8;
                }
                //크리8
                if ((cri >= 151 && cri <= 155) && DieCount >= 25)
                {
                    damage = 9;
                }
                //크리9
                if ((cri >= 156 && cri <= 159) && DieCount >= 30)
                {
                    damage = 10;
                }
                //크리10
                if ((cri >= 160 && cri <= 163) && DieCount >= 35)
                {
                    damage = 11;
                }//오브젝트
                // New offsets for the next click's popup and for any decoration that create spawns
                // before the next click.
                RandomX = Random.Range(-2, 3);
                RandomY = Random.Range(-3, 0);
            }
        }
    }

    /////////////  부파 이펙트 ////////////////
    //커짐------
    void up()
    {
        // Each up widens x by 0.05 and schedules three downs. One click's three ups add 0.15 to x,
        // and their nine downs take off 0.45. Each down also schedules zero 0.05 s later, which
        // snaps the scale back to the fixed resting size.
        transform.localScale = transform.localScale + new Vector3(0.05f, 0.01f, 0);
        Invoke("down", 0.02f);
        Invoke("down", 0.03f);
        Invoke("down", 0.032f);

    }
    //작아짐-----
    void down()
    {
        transform.localScale = transform.localScale - new Vector3(0.05f, 0.01f, 0);
        Invoke("zero", 0.05f);
    }

    //원래크기 초기화------
    void zero()
    {
        // Fixed resting scale. Changes made by Die, boom or des persist until a down chain reaches
        // here.
        transform.localScale = new Vector3(1f, 1.124121f, 1);
    }

    //평온 상태------
    void wait()
    {
        ani.SetFloat("emotion", 1);
    }
    //죽음애니메이션------
    void Die()
    {
        // Each Die shrinks both axes by 0.05, and dieB 0.1 s later adds 0.03 to x and 0.06 to y,
        // so the six pulses net −0.12 on x and +0.06 on y.
        transform.localScale = transform.localScale - new Vector3(0.05f, 0.05f, 0);
        Invoke("dieB", 0.1f);
    }
    //죽음보간------
    void dieB()
    {
        transform.localScale = transform.localScale + new Vector3(0.03f, 0.06f, 0);


    }
    //확 커지는ㅇ펙트-----
    void boom()
    {
        // Adds 0.01 to both axes at once, and its five boomB calls add 0.1 to x and 0.01 to y
        // each, a net growth of 0.51 on x and 0.06 on y over 0.2 s.
        Invoke("boomB", 0f);
        Invoke("boomB", 0.03f);
        Invoke("boomB", 0.05f);
        Invoke("boomB", 0.1f);
        Invoke("boomB", 0.2f);

        transform.localScale = transform.localScale + new Vector3(0.01f, 0.01f, 0);
    }
    void boomB()
    {
        transform.localScale = transform.localScale + new Vector3(0.1f, 0.01f, 0);
    }



    /// <summary>
    /// DieCount is raised before health is refilled, so leaving level 2 refills to 300 + 50 × 3 =
    /// 450, and stroy returns to 0 so clicks deal damage again. The up call one second later ends
    /// in zero, which restores the resting scale that Die, boom and the shrink below changed.
    /// </summary>
    void des()
    {
        GameObject.Instantiate(flashGO, new Vector3(0, 0, 0), transform.rotation);
        ani.SetFloat("emotion", 1);
        Invoke("up", 1f);//커짐
        Debug.Log("성공");
        DieCount = DieCount + 1;
        point = 300 + DieCount * 50;
        saveVer = 300 + DieCount * 50;
        stroy = 0;
        transform.localScale = transform.localScale - new Vector3(0.1f, 0.01f, 0);
        // create rolls RandomCreate for the new level, then calls ddada 0.1 s later, so the
        // decoration appears about 0.2 s after des.
        Invoke("create", 0.1f);
        // Only the step from 4 to 5 spawns unlock; later levels and a game loaded already at level
        // 5 do not.
        if (DieCount == 5)
        {
            GameObject.Instantiate(unlock, new Vector3(0, 0, 0), transform.rotation);
        }

    }
    private void FixedUpdate()
    {

        if (Input.GetKeyDown(KeyCode.Escape))//ESC누르면 종료
        {
            Application.Quit();
        }

        if (Input.GetKeyDown(KeyCode.R))
        {
            // R resets only the level and health; the static decoration counters and the objects
            // already spawned remain.
            DieCount = 0;
            point = 300;
            saveVer = 300;
            GameObject.Instantiate(flashGO, new Vector3(0, 0, 0), transform.rotation);
            ani.SetFloat("emotion", 1);
        }

        // Writing on every physics step means a level change from des or the R reset reaches
        // PlayerPrefs on the next step.
        PlayerPrefs.SetInt("DieCount", DieCount);//dieCount를 저장
        PlayerPrefs.Save();//저장
    }

    void Start()//처음실행
    {
        ani.SetFloat("emotion", 1);
        // RandomCreate is still 0 here, which no ddada range matches, so this call spawns nothing.
        Invoke("ddada", 0.1f);
    }
    void create()//돌 생성 logic
    {
        // Each five-level band widens the roll by 50, letting ddada reach newer kinds. Levels 1–4
        // roll 1–50 (stone, meteor, flower meteor), 5–9 add diamond stones and UFOs up to 100, and
        // the bands continue up to 350 at levels 31–35. From level 36 no band matches, so no roll
        // happens and ddada is not called.
        if (DieCount >= 1 && DieCount <= 4)////1~4스테이지
        {
            RandomCreate = Random.Range(1, 51);
            //생성해달라고요청
            Invoke("ddada", 0.1f);//delay 0.1f를 주고 함수를 호출합니다.
        }
        //5~9스테이지
        if (DieCount >= 5 && DieCount <= 9)
        {
            RandomCreate = Random.Range(1, 101);
            //생성해달라고요청
            Invoke("ddada", 0.1f);//delay 0.1f를 주고 함수를 호출합니다.
        }
        //10~14스테이지
        if (DieCount >= 10 && DieCount <= 14)
        {
            RandomCreate = Random.Range(1, 151);
            //생성해달라고요청
            Invoke("ddada", 0.1f);//delay 0.1f를 주고 함수를 호출합니다.
        }
        if (DieCount >= 15 && DieCount <= 19)//15~19스테이지
        {
            RandomCreate = Random.Range(1, 201);
            //생성해달라고요청
            Invoke("ddada", 0.1f);//delay 0.1f를 주고 함수를 호출합니다.
        }

        //20~24스테이지
        if (DieCount >= 20 && DieCount <= 24)
        {
            RandomCreate = Random.Range(1, 251);
            //생성해달라고요청
            Invoke("ddada", 0.1f);//delay 0.1f를 주고 함수를 호출합니다.
        }

        //25~30스테이지
        if (DieCount >= 25 && DieCount <= 30)
        {
            RandomCreate = Random.Range(1, 301);
            //생성해달라고요청
            Invoke("ddada", 0.1f);//delay 0.1f를 주고 함수를 호출합니다.
        }

        //31~35스테이지
        //생성
        if (DieCount >= 31 && DieCount <= 35)
        {
            RandomCreate = Random.Range(1, 351);
            //생성해달라고요청
            Invoke("ddada", 0.1f);//delay 0.1f를 주고 함수를 호출합니다.
        }
    }

    /// <summary>
    /// Spawns one decoration for the band RandomCreate falls in and increments that kind's static
    /// counter, so Awake can respawn the same count after a reload. The bands do not overlap, so at
    /// most one branch runs.
    /// </summary>
    void ddada()//돌 생성 
    {
        //생성
        if (RandomCreate >= 1 && RandomCreate <= 20)//돌
        {
            GameObject.Instantiate(stoneclone, new Vector3(0, 0, 0), transform.rotation);
            Stones = Stones + 1;
        }
        if (RandomCreate >= 21 && RandomCreate <= 45)//운석
        {
            GameObject.Instantiate(meteorO, new Vector3(0, 0, 0), transform.rotation);
            meteors++;
        }
        if (RandomCreate >= 46 && RandomCreate <= 50)//꽃운석
        {
            GameObject.Instantiate(meteorOB, new Vector3(0, 0, 0), transform.rotation);
            meteorsB = meteorsB + 1;
        }

        if (RandomCreate >= 51 && RandomCreate <= 70)//다이아 돌
        {
            GameObject.Instantiate(DiamondStoneO, new Vector3(0, 0, 0), transform.rotation);
            diamondstones = diamondstones + 1;
        }
        if (RandomCreate >= 71 && RandomCreate <= 90)//다이아 블랙 돌
        {
            GameObject.Instantiate(DiamondDarkStoneO, new Vector3(0, 0, 0), transform.rotation);
            diamondblackStones = diamondblackStones + 1;
        }
        if (RandomCreate >= 91 && RandomCreate <= 100)//UFO
        {
            // Kinds placed at RandomX use the offset rolled on the last click. Y is fixed per
            // kind, except for water islands, which use RandomY.
            GameObject.Instantiate(UFOO, new Vector3(RandomX, 0, 0), transform.rotation);
            UFOs = UFOs + 1;
        }
        if (RandomCreate >= 101 && RandomCreate <= 120)//섬띵
        {
            GameObject.Instantiate(DirtIslandO, new Vector3(RandomX, 5, 0), transform.rotation);
            dirtislands = dirtislands + 1;
        }
        if (RandomCreate >= 121 && RandomCreate <= 145)//꽃띵
        {
            GameObject.Instantiate(DirtIslandOB, new Vector3(RandomX, 6, 0), transform.rotation);
            flowerdirtislands = flowerdirtislands + 1;
        }
        if (RandomCreate >= 146 && RandomCreate <= 150)//유리블럭
        {
            // Both 146–150 and 151–170 spawn glassblcokO, at y 4 and y 3 respectively, and raise
            // the same counter; Awake respawns all of them at y 4.
            GameObject.Instantiate(glassblcokO, new Vector3(RandomX, 4, 0), transform.rotation);
            glassblcoks = glassblcoks + 1;
        }
        if (RandomCreate >= 151 && RandomCreate <= 170)//유리블럭
        {
            GameObject.Instantiate(glassblcokO, new Vector3(RandomX, 3, 0), transform.rotation);
            glassblcoks = glassblcoks + 1;
        }
        if (RandomCreate >= 171 && RandomCreate <= 195)//꽃 유리블럭
        {
            GameObject.Instantiate(glassblcokOB, new Vector3(0, 0, 0), transform.rotation);
            flowerglassblcoks = flowerglassblcoks + 1;
        }
        if (RandomCreate >= 196 && RandomCreate <= 200)//꽃고리
        {
            GameObject.Instantiate(CascleO, new Vector3(0, 0, 0), transform.rotation);
            cascles = cascles + 1;
        }
        if (RandomCreate >= 201 && RandomCreate <= 250)//나무
        {
            GameObject.Instantiate(treeO, new Vector3(RandomX, 3, 0), transform.rotation);
            trees = trees + 1;
        }
        if (RandomCreate >= 251 && RandomCreate <= 300)//꽃나무
        {
            GameObject.Instantiate(treeOB, new Vector3(RandomX, 2, 0), transform.rotation);
            treeBs = treeBs + 1;
        }
        if (RandomCreate >= 301 && RandomCreate <= 350)//섬물
        {
            GameObject.Instantiate(waterIslandOB, new Vector3(RandomX, RandomY, 0), transform.rotation);
            waterislands = waterislands + 1;
        }
    }
}
