// The start: does the Unity editor's part (the scene, then typed lines as mouse input and frames).
using UnityEngine;

// Its localScale.X is printed below as the ammo fraction that AmmoDispay.updateAmmo sets.
var ammoBar = new GameObject("AmmoDisplay", typeof(AmmoDispay)).transform;
new GameObject("Wall", typeof(Collider2D)) { tag = "Wall" }.transform.position = new(0, 4);
// Clips are named so AudioManager.Play can look them up by name.
new GameObject("AudioManager", typeof(AudioSource), typeof(AudioManager)).GetComponent<AudioManager>().sounds =
    new[] { "shoot1", "shoot2", "cantShoot" }.Select(n => new AudioClip { name = n }).ToArray();
var shootScript = new GameObject("Player", typeof(Player), typeof(Collider2D), typeof(ShootScript), typeof(SwitchManager)).GetComponent<ShootScript>();
var gun = new GameObject("Gun").transform;
shootScript.Gun = shootScript.ShootPoint = gun;
shootScript.Bullet = new GameObject("Bullet", typeof(Rigidbody2D));
// Out of the scene, the template gets no frames or collisions; copies made by Instantiate do.
GameObject.scene.Remove(shootScript.Bullet);

while (Console.ReadLine()?.Split(' ') is { } words)
{
    Vector2 At() => new(float.Parse(words[1]), float.Parse(words[2]));
    // 0 is the left button for shoot, 1 the right one SwitchManager reads, and -1 means no press.
    Input.click = words[0] == "shoot" ? 0 : words[0] == "switch" ? 1 : -1;
    if (words[0] == "aim")
        Input.mousePosition = At();
    if (words[0] == "enemy")
        new GameObject("Projectile", typeof(Projectile), typeof(Collider2D)).transform.position = At();
    // "wait 1.5" steps round(1.5*50)=75 frames of 0.02 s, and any other line steps one; the click
    // is cleared after the first frame so a press counts once.
    for (var frames = words[0] == "wait" ? Math.Round(double.Parse(words[1]) * 50) : 1; frames-- > 0; Input.click = -1)
        GameObject.Step(0.02f);
    Console.WriteLine($"past {SwitchManager.isPast}, ended {EndScreen.gameHasEnded}, ammo {ammoBar.localScale.X}, gun {gun.right:0.##}"
        + string.Concat(GameObject.scene.Where(g => g.name is "Bullet" or "Projectile").Select(g => $", {g.name} {g.transform.position:0.##}")));
}
