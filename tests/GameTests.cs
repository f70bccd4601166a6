/*
 * Drives the game classes through the stub engine: each test builds objects with Kitchen or
 * AddComponent, calls their methods, then steps frames with Object.Frame to check timed effects.
 * The stub's scene list is static and never cleared, so objects from earlier tests stay in it.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;
using UnityEngine;
using UnityEngine.SceneManagement;

[TestClass]
public class GameTests
{
    [TestMethod]
    public void SecondLoafFinishesBurger()
    {
        var burger = new GameObject().AddComponent<Gamburger>();
        burger.ingraSP = new GameObject().transform;
        burger.AddIngra(Kitchen.Ingredient(GM.ObjectType.loaf).gameObject);
        burger.AddIngra(Kitchen.Ingredient(GM.ObjectType.cutlet).gameObject);
        Assert.IsFalse(burger.isFinished);
        burger.AddIngra(Kitchen.Ingredient(GM.ObjectType.loaf).gameObject);
        Assert.IsTrue(burger.isFinished);
    }

    [TestMethod]
    public void SausageCooksThenBurns()
    {
        // AddComponent runs GM's Awake at once, setting GM.Inst before any cooking starts.
        new GameObject().AddComponent<GM>();
        var sausage = Kitchen.Ingredient(GM.ObjectType.sausage);
        var stopped = Kitchen.Ingredient(GM.ObjectType.sausage);
        sausage.StartCooking();
        stopped.StartCooking();
        stopped.StoptCooking();
        // With the stub's one-frame waits, nine frames leave the sausage raw, the tenth cooks it,
        // and ten more burn it.
        Object.Frame(9);
        Assert.IsFalse(sausage.isCooked);
        Object.Frame();
        Assert.IsTrue(sausage.isCooked);
        Object.Frame(10);
        Assert.IsTrue(sausage.isBurnt);
        Assert.IsFalse(stopped.isBurnt);
    }

    [TestMethod]
    public void CuttingReplacesWholeWithPieces()
    {
        var tomato = Kitchen.Ingredient(GM.ObjectType.tomato);
        tomato.SpawnObj = [new GameObject(), new GameObject()];
        tomato.CutItOff();
        Object.Frame();
        Assert.AreEqual(3, tomato.transform.parent.childCount);
        Object.Frame();
        Assert.AreEqual(2, tomato.transform.parent.childCount);
    }

    [TestMethod]
    public void GlowLastsOneFrame()
    {
        var glowObject = new GameObject();
        Kitchen.Serialize(new GameObject().AddComponent<Glower>(), "glowObject", glowObject).Glow();
        Object.Frame();
        // Glow shows on the first frame and is undone on the second.
        Assert.IsTrue(glowObject.active);
        Object.Frame();
        Assert.IsFalse(glowObject.active);
    }

    [TestMethod]
    public void MainMenu()
    {
        // The stored 5 shows GiveMoney sets the balance to 1000 rather than adding to it, which
        // would give 1005.
        PlayerPrefs.SetInt("money", 5);
        var loadingText = new GameObject { active = false };
        var menu = Kitchen.Menu(loadingText);
        menu.GiveMoney();
        Assert.AreEqual(1000, PlayerPrefs.GetInt("money"));
        menu.Game();
        Assert.AreEqual("Game", SceneManager.loadedScene);
        Assert.IsTrue(loadingText.active);
        menu.DellPP();
        Assert.AreEqual(0, PlayerPrefs.GetInt("money"));
    }
}
