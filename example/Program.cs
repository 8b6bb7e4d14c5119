// Plays Unity's part: the scene, the scripts' messages and the player's events.
using System;
using System.Linq;
using Invector.CharacterController;
using UnityEngine;

new GameObject("GamePlay").AddComponent<GamePlay>();
// The stub engine never calls Start on its own, so it is sent here before input is read.
new GameObject("Ads").AddComponent<InitializeVungle>().gameObject.SendMessage("Start");
var player = new GameObject("Player");
var body = player.AddComponent<Rigidbody>();
var character = player.AddComponent<vThirdPersonController>();
var clips = character.animator = player.AddComponent<Animation>();

// One command per line until end of input; a blank line matches no case and only prints the
// status.
for (string line; (line = Console.ReadLine()) != null;)
{
    var w = line.Split();
    switch (w[0])
    {
        case "fail":
            GamePlay.fail = true;
            break;
        case "rewarded" or "simple":
            InitializeVungle.rewardedAd = w[0] == "rewarded";
            InitializeVungle.simpleAd = w[0] == "simple";
            // The numbers are seconds watched and ad length, so "rewarded 10 30" ends an ad short
            // of a complete view.
            Vungle.playAd(double.Parse(w[1]), double.Parse(w[2]));
            break;
        case "move":
            character.speed = float.Parse(w[1]);
            character.direction = float.Parse(w[2]);
            // Each flag is on only if its word appears on the line, so "move 0.8 0 flying" sets
            // just Flying.
            character.Flying = w.Contains("flying");
            character.isGrounded = w.Contains("grounded");
            character.isStrafing = w.Contains("strafe");
            character.isSprinting = w.Contains("sprint");
            player.SendMessage("Update");
            player.SendMessage("OnAnimatorMove");
            // An empty clip name means none of the three clips is playing.
            Console.WriteLine($"clip: {new[] { "idle", "walk", "run" }.FirstOrDefault(clips.IsPlaying)}, velocity: {body.velocity}");
            break;
    }
    Console.WriteLine($"coins: {PlayerPrefs.GetInt("Coins")}, level: {PlayerPrefs.GetInt("Level")}, fail: {GamePlay.fail}");
}
