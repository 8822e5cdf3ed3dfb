/*
 * Checks small tools of the game: tagged logging, sprite swapping by quality folder, sorting
 * layers set from an object or a target, clearing animator triggers, and the screenshot keys.
 * Static state such as disableLog and timeScale is shared, and SceneTest's assembly setting runs
 * the tests one at a time.
 */
using System;
using System.IO;
using System.Reflection;
using DebugLog;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Scene;

public class ToolTests : SceneTest
{
    [Fact]
    public void TaggedLogsReachTheConsoleAtTheirLevelUnlessDisabled()
    {
        LogStringEditor.Debug("Net", "up");
        LogStringEditor.Warning("Net", "slow");
        LogStringEditor.Error("Net", "down");
        LogStringEditor.Focus("Net", "look");
        // Each level reaches the console with its tag in brackets, and Focus is a plain log
        // wrapped in a yellow color tag.
        Assert.Equal(new[] { "Log: [Net] up", "Warning: [Net] slow", "Error: [Net] down", "Log: <color=yellow>[Net] look</color>" },
            console.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries));
        LogStringEditor.disableLog = true;
        LogStringEditor.Error("Net", "hidden");
        // The flag is set back at once, since it is static and would silence later tests.
        LogStringEditor.disableLog = false;
        Assert.DoesNotContain("hidden", console.ToString());
    }

    [Fact]
    public void ChangeQualitySwapsSpritesForThoseOfItsFolder()
    {
        string folder = Path.Combine(AppContext.BaseDirectory, "Resources", "High");
        Directory.CreateDirectory(folder);
        // The files are empty; the test checks only the names the sprites take.
        foreach (string file in new[] { "Shop_Roof.png", "Wall.png", "Icon.png" }) File.WriteAllText(Path.Combine(folder, file), "");
        GameObject shop = Make("Shop");
        SpriteRenderer[] parts = Array.ConvertAll(new[] { "Roof", "Wall", "Door" }, n => Make(n, 0f, 0f, shop).AddComponent<SpriteRenderer>());
        Array.ForEach(parts, p => p.sprite = new Sprite { name = "old" });
        Image icon = Make("Icon").AddComponent<Image>();

        ResourcesChecker.Instance.ChangeQuality(QualitySetting.High);

        // Roof takes Shop_Roof, the file named for its parent and itself; Wall takes Wall; and
        // Door, with no file, keeps old.
        Assert.Equal(new[] { "Shop_Roof", "Wall", "old" }, Array.ConvertAll(parts, p => p.sprite.name));
        Assert.Equal("Icon", icon.sprite.name);
        Assert.True(ResourcesChecker.CheckSpriteOnResource<SpriteRenderer>(parts[0].gameObject, parts[0].sprite));
        // The swapped roof sprite is found in the folder, but the door's old one is not.
        Assert.False(ResourcesChecker.CheckSpriteOnResource<SpriteRenderer>(parts[2].gameObject, parts[2].sprite));
    }

    [Fact]
    public void SetLayerReachesEverySpriteUnderItsOwnObjectWhenObjIsEmpty()
    {
        GameObject root = Make("Root");
        SetLayerGameObject tool = root.AddComponent<SetLayerGameObject>();
        tool.layer = "Front";
        SpriteRenderer[] sprites = { root.AddComponent<SpriteRenderer>(), Make("Hidden", 0f, 0f, root).AddComponent<SpriteRenderer>() };
        // The tool's obj is left empty, so the tool works from its own object, and the inactive
        // child is still reached.
        sprites[1].gameObject.SetActive(false);
        tool.SetSortingLayer();
        Assert.All(sprites, s => Assert.Equal("Front", s.sortingLayerName));
    }

    [Fact]
    public void ZombieTakesTheSortingLayerOfItsTarget()
    {
        GameObject target = Make("Base");
        target.AddComponent<SpriteRenderer>().sortingLayerName = "Lane2";
        SpriteRenderer[] bodies = new SpriteRenderer[2];
        for (int i = 0; i < 2; i++)
        {
            GameObject zombie = Make("Zombie");
            zombie.AddComponent<ZombieOnTheBase>().target = i == 0 ? target.transform : null;
            zombie.AddComponent<SetSortingLayer>();
            bodies[i] = zombie.AddComponent<SpriteRenderer>();
        }
        Engine.Step();
        Assert.Equal("Lane2", bodies[0].sortingLayerName);
        // With no target, the body keeps the Default layer.
        Assert.Equal("Default", bodies[1].sortingLayerName);
    }

    [Fact]
    public void ResetAllAnimationClearsEveryPendingTrigger()
    {
        Animator anim = Make("Zombie").AddComponent<Animator>();
        ParameterAnim names = ParameterAnim.Instance;
        // Sets as a trigger the string in every public instance field declared on ParameterAnim.
        foreach (FieldInfo field in typeof(ParameterAnim).GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)) anim.SetTrigger((string)field.GetValue(names));
        names.ResetAllAnimation(anim);
        Assert.Empty(anim.triggers);
    }

    [Fact]
    public void ScreenshotKeysPauseResumeAndSave()
    {
        // The file is deleted first so that the check below sees a file written by this test, in
        // the working directory.
        File.Delete("screenshot.png");
        Make("Camera").AddComponent<TakeScreentShot>();
        Input.Press(KeyCode.Tab);
        Engine.Step();
        Assert.Equal(0f, Time.timeScale);
        // Released and pressed again, so the second Tab counts as a new press.
        Input.Release(KeyCode.Tab);
        Input.Press(KeyCode.Tab);
        Engine.Step();
        Assert.Equal(1f, Time.timeScale);
        Input.Press(KeyCode.T);
        Engine.Step();
        Assert.True(File.Exists("screenshot.png"));
    }
}
