/*
 * Tests that deliver trigger contacts to the runner's sensor and check what each zone changes.
 * xUnit builds a fresh scene for every test through the constructor. That scene holds a Game, a
 * Character with its CharacterController switched off, and a child sensor carrying one script for
 * each kind of zone. Each test sends OnTriggerEnter or OnTriggerStay to the sensor with a collider
 * tagged for the zone, then reads the character's gravity and z, whether the controller is
 * enabled, and the Game's speed range and reversal.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>
/// The runner's sensor touching each kind of zone, with the Game and character it changes.
/// </summary>
public class ZoneTests : Scene
{
    private readonly Game game;
    private readonly Character character;
    private readonly CharacterController controller;
    private readonly GameObject sensor;

    public ZoneTests()
    {
        game = Add<Game>("Game");
        character = Add<Character>("Character");
        controller = character.gameObject.AddComponent<CharacterController>();
        // The controller starts off so the CheckFly test can watch it being switched on.
        controller.enabled = false;
        sensor = new GameObject("Sensor");
        sensor.transform.parent = character.transform;
        sensor.AddComponent<AddGravity>();
        sensor.AddComponent<CommonGravity>();
        sensor.AddComponent<MinGravity>();
        sensor.AddComponent<CheckFly>();
        sensor.AddComponent<JustToEasy>();
        sensor.AddComponent<MoreSpeed>();
        sensor.AddComponent<SpeedLock>();
        sensor.AddComponent<Zen>();
        sensor.AddComponent<Reversal>();
        sensor.AddComponent<ReReversal>();
        sensor.AddComponent<RandomTrain>();
        // One frame runs first so every script has been through a frame before any contact
        // arrives.
        Frames(1);
    }

    [Theory]
    [InlineData("HighGravity", 100000f)]
    [InlineData("CommonGravity", 200f)]
    [InlineData("LowGravity", 50f)]
    public void GravityZoneSetsTheCharactersGravityOnEntryAndThroughTheStay(string tag, float gravity)
    {
        Collider zone = Zone(tag);
        foreach (string contact in new[] { "OnTriggerEnter", "OnTriggerStay" })
        {
            // Gravity is reset before each contact, so the Stay contact must set the value itself
            // instead of inheriting it from Enter.
            character.gravity = 1f;
            sensor.SendMessage(contact, zone);
            Assert.Equal(gravity, character.gravity);
        }
        character.gravity = 1f;
        // A zone whose tag no script handles must leave gravity unchanged.
        sensor.SendMessage("OnTriggerEnter", Zone("Untagged"));
        Assert.Equal(1f, character.gravity);
    }

    [Fact]
    public void CheckFlyPinsGravityAndZThenEnablesTheControllerFiveSecondsLater()
    {
        sensor.SendMessage("OnTriggerEnter", Zone("CheckFly"));
        Assert.Equal(100000f, character.gravity);
        Assert.Equal(-370f, character.z);
        // At 0.1 s per frame, 49 frames is 4.9 s, and the controller is still off. Two more frames
        // reach 5.1 s, by which point it must be on.
        Frames(49);
        Assert.False(controller.enabled);
        Frames(2);
        Assert.True(controller.enabled);

        // An inactive character is left alone.
        character.gravity = 200f;
        character.gameObject.SetActive(false);
        sensor.SendMessage("OnTriggerStay", Zone("CheckFly"));
        Assert.Equal(200f, character.gravity);
    }

    [Theory]
    [InlineData("JustToEasy", 110f, 110f)]
    [InlineData("MoreSpeed", 150f, 251f)]
    [InlineData("SpeedLock", 135f, 135f)]
    [InlineData("Zen", 150f, 180f)]
    public void SpeedZoneSetsTheGamesSpeedRangeOnEntryAndThroughTheStay(string tag, float min, float max)
    {
        Collider zone = Zone(tag);
        foreach (string contact in new[] { "OnTriggerEnter", "OnTriggerStay" })
        {
            // A fresh SpeedRange clears min and max, so each kind of contact has to set both
            // values on its own.
            game.speed = new Game.SpeedRange();
            sensor.SendMessage(contact, zone);
            Assert.Equal(min, game.speed.min);
            Assert.Equal(max, game.speed.max);
        }
    }

    [Fact]
    public void ReversalZonesTurnTheGamesReversalOnAndOff()
    {
        sensor.SendMessage("OnTriggerEnter", Zone("Reversal"));
        Assert.Equal(1, game.reversal);
        // Stay contacts switch reversal just as Enter does, so whichever zone touched the sensor
        // last decides the value.
        sensor.SendMessage("OnTriggerStay", Zone("ReReversal"));
        Assert.Equal(0, game.reversal);
        sensor.SendMessage("OnTriggerStay", Zone("Reversal"));
        Assert.Equal(1, game.reversal);
    }

    [Fact]
    public void RandomTrainShowsOneRandomChildThenResetsItsFlag()
    {
        Random2 trains = Add<Random2>("Trains");
        // Random2 reads the random flag from the sensor's RandomTrain script.
        trains._gameScript = sensor.GetComponent<RandomTrain>();
        for (int i = 0; i < 3; i++)
            Add<Collider>("Train" + i, trains.transform);
        Frames(1);

        sensor.SendMessage("OnTriggerEnter", Zone("RandomTrain"));
        // Entry raises the flag to 1. On the next frame, exactly one of the three children is
        // expected to be active.
        Assert.Equal(1, trains._gameScript.random);
        Frames(1);
        int shown = 0;
        foreach (Transform train in trains.transform)
            if (train.gameObject.activeSelf)
                shown++;
        Assert.Equal(1, shown);
        // After 11 more frames, which is 1.1 s, the flag is expected to be back at 0.
        Frames(11);
        Assert.Equal(0, trains._gameScript.random);
        // A second ride asks again; no reset left over from the first may end it early.
        sensor.SendMessage("OnTriggerEnter", Zone("RandomTrain"));
        // Only 0.5 s into the second ride, the flag must still be 1.
        Frames(5);
        Assert.Equal(1, trains._gameScript.random);

        List<GameObject> visit = new List<GameObject>();
        // PerformSelection is expected to add exactly one object to the list, and that object must
        // be a child of trains.
        trains.PerformSelection(visit);
        Assert.Single(visit);
        Assert.Same(trains.transform, visit[0].transform.parent);
    }
}
