/*
 * Moves a bullet in a straight line toward where the Player stood at spawn, and destroys it when
 * it leaves view, hits the Player or a Wall, or when OnSwitch is called.
 */
using UnityEngine;

public class Projectile : Switcher
{

    Vector2 direction = Vector2.zero;
    public float speed = 0.5f;


    private Player player;
    void Start()
    {
        Init();
        player = GameObject.Find("Player").GetComponent<Player>();
        // The direction is fixed once at spawn, so the bullet does not follow the player
        // afterwards.
        direction = player.transform.position - transform.position;
        direction.Normalize();
    }

    // Update is called once per frame
    void Update()
    {
        // Because direction is normalized, the bullet moves speed world units per second, 0.5 by
        // default.
        transform.position += (Vector3)direction * speed * Time.deltaTime;
    }


    void OnBecameInvisible()
    {
        Destroy(gameObject); //kills the bullet from the view
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        //if its the player, kill the player
        if (other.gameObject.name == "Player")
        {
            other.gameObject.GetComponent<Player>().ded();
            Destroy(this.gameObject);
        }

        else if (other.gameObject.tag == "Wall")
        {
            Destroy(this.gameObject);
        }
        
    }
    public override void OnSwitch()
    {
        Destroy(this.gameObject);
    }
}
