using UnityEngine;

public class ShootScript : MonoBehaviour
{
    public int maxAmmo = 20;
    private int ammo;
    public float BulletSpeed = 2000f;

    public int ammoRegen = 5;

    public Transform Gun;
    Vector2 direction;

    public GameObject Bullet;
    public Transform ShootPoint;
    public bool gameHasEnded;

    private AmmoDispay ammoDispay;
    // Start is called before the first frame update
    void Start()
    {
        ammo = maxAmmo;
        // First regen comes after ammoRegen seconds, then one round every ammoRegen seconds.
        InvokeRepeating("AmmoRegen", ammoRegen, ammoRegen);
        ammoDispay = GameObject.Find("AmmoDisplay").GetComponent<AmmoDispay>();
        
    }

    // Update is called once per frame
    void Update()
    {
        gameHasEnded = EndScreen.gameHasEnded;
        //rotaiting the weapon
        if (!gameHasEnded)
        {
            Vector2 mousePosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            direction = mousePosition - (Vector2)Gun.position;
            FaceMouse();
            //if mouse is pressed call the shoot function
            if (Input.GetMouseButtonDown(0))
            {
                shoot();
            }
        }
    }
    public void getAmmo(int qty)
    {
        ammo = Mathf.Min(ammo + qty, maxAmmo);
        // The display takes a fraction; the float cast avoids integer division, e.g. 15 / 20 gives
        // 0.75, not 0.
        ammoDispay.updateAmmo((float)ammo / maxAmmo);
    }

    void AmmoRegen()
    {
        getAmmo(1);
    }

    void FaceMouse()
    {
        Gun.transform.right = direction; //makes teh gun face in the direction of the mouse pointer
    }

    void shoot()
    {
        
        // Firing only works while isPast is true; this early return also skips the display update
        // below.
        if (!SwitchManager.isPast) //if isPast bool is false
        {
            FindObjectOfType<AudioManager>().Play("cantShoot");
            return;
        }

        else
        {
            if (ammo > 0)
            {
                //shoot
                GameObject bullet = Instantiate(Bullet, ShootPoint.position, ShootPoint.rotation);
                //sets the forward direction of the bullet
                bullet.GetComponent<Rigidbody2D>().AddForce(bullet.transform.right * BulletSpeed);

                // Force was already applied along the original right axis, so this turn changes
                // only the bullet's facing, not its flight.
                bullet.transform.up = -bullet.transform.right.normalized;
                ammo = ammo - 1;
                
                // Integer Range excludes 100, so each sound plays half the time.
                if (UnityEngine.Random.Range(0, 100) >= 50)
                    {
                        FindObjectOfType<AudioManager>().Play("shoot2");
                    }
                    else
                    {
                        FindObjectOfType<AudioManager>().Play("shoot1");
                    }                
            }
            else
            {
                FindObjectOfType<AudioManager>().Play("cantShoot");
                //out of ammo
            }
        }
        
        ammoDispay.updateAmmo((float)ammo / maxAmmo);
    }
}
