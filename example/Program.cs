/*
 * Plays one stage through on the stub engine and prints the state after each step. It calls
 * GameStart with tier 2, instantiates an enemy spawner and a heal-pack generator, and presses the
 * game pad. Collisions and triggers are sent by hand with SendMessage, and time advances through
 * Engine.Step. At the end it kills Genji again and again until the continue popup no longer
 * appears.
 */
using UnityEngine;
using static System.Console;

// A short play-through: frames run and the game pad is pressed as a player would.
StageScene scene = new StageScene();
Genji genji = scene.genji;
Collider2D hero = genji.GetComponent<Collider2D>();
scene.gameManager.GameStart(new GameOption { tier = 2 });
scene.spawnerPrefab.transform.position = new Vector3(3, 0);
Object.Instantiate(scene.spawnerPrefab);
Object.Instantiate(scene.healPackGeneratorPrefab);
// Takes the first active Drone in the scene; if there is none, indexing [0] throws.
Drone drone = Object.FindObjectsOfType<Drone>()[0];
WriteLine($"Tier {scene.stagePage.tier}: a drone with hp {drone.hp}, and a heal pack");

scene.gamePad.PressRight();
Engine.Step();
WriteLine($"Right: Genji runs at {genji.GetComponent<Rigidbody2D>().velocity.x}, the drone flies at {drone.GetComponent<Rigidbody2D>().velocity.x}");
scene.gamePad.PressSkillA();
// Stands in for physics: Shuriken.OnTriggerEnter2D hits the drone for the shuriken's damage, then
// removes the shuriken.
Object.FindObjectsOfType<Shuriken>()[0].gameObject.SendMessage("OnTriggerEnter2D", drone.GetComponent<Collider2D>());
WriteLine($"A shuriken hits the drone: hp {drone.hp}");
scene.gamePad.PressSkillB();
scene.gamePad.PressSkillA();
WriteLine($"The dragon sword slashes it: hp {drone.hp}");
scene.gamePad.PressSkillC();
Engine.Step(10);
WriteLine($"Genji dashes to x {genji.transform.position.x}; the drone is dead, shown {drone.gameObject.activeSelf}");

Object.Instantiate(scene.dronePrefab).gameObject.SendMessage("OnCollisionEnter2D", new Collision2D(hero));
Object.FindObjectsOfType<HealPack>()[0].gameObject.SendMessage("OnTriggerEnter2D", hero);
WriteLine($"A drone crashes into Genji, who takes the heal pack: hp {genji.hp}");
while (true)
{
    genji.Hited(genji.hp);
    if (!scene.continuePopup.gameObject.activeSelf)
        break;
    WriteLine($"Genji falls: continue {scene.continuePopup.txt_resurrectionCount.text}, video pressed");
    scene.continuePopup.btn_video.onClick.Invoke();
}
// GameOver raised heroInventory.Tier to the stage tier if it was lower.
WriteLine($"Game over shown {scene.gameOverPopup.gameObject.activeSelf}, best tier {scene.stagePage.heroInventory.Tier}");
scene.gameManager.Quit();
