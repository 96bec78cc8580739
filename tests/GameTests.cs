// One test a job, on SampleScene driven by its commands.
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class GameTests
{
    /// <summary>
    /// xUnit builds a new instance per test, so each test starts from a freshly loaded scene.
    /// </summary>
    public GameTests() => SceneManager.LoadSceneAsync("SampleScene");
    static string Play(params string[] commands) => System.Array.ConvertAll(commands, SampleScene.Command)[^1];
    /// <summary>
    /// Clones the first inactive object with that tag at (0, y) as an active object; for Monster
    /// that is the MoveToPlayer prefab, made first in Load.
    /// </summary>
    static GameObject Spawn(string tag, float y) => Object.Instantiate(GameObject.scene.Find(o => o.tag == tag && !o.activeSelf), new(0, y), Quaternion.identity);

    [Fact]
    public void Move() => Assert.Contains("Player(3,1)", Play("Player OnMouseDown", "mouse 2 1", "1", "Player OnMouseUp", "axis Horizontal 1", "5", "axis Horizontal 0"));

    [Fact]
    public void Shoot()
    {
        var monster = Spawn("Monster", 3);
        // "Bullet" also matches "MBullet", so neither kind may remain active after 60 frames.
        Assert.DoesNotContain("Bullet", Play("60"));
        Assert.DoesNotContain(monster, GameObject.scene);
    }

    [Theory, InlineData(true, "Win"), InlineData(false, "Gameover")]
    public void Win(bool shot, string screen)
    {
        // Parks the wave off the field.
        for (var frame = 0; frame < 3000; frame++, Play("1"))
            foreach (var monster in GameObject.FindGameObjectsWithTag("Monster")) monster.position = new(50, 0);
        var monsters = GameObject.FindGameObjectsWithTag("Monster");
        Assert.Equal(5, monsters.Length);
        // A 1 by 1 monster at y -4.5 overlaps the wall at -5: the vertical gap is 0.5*2-1-1 = -1.
        foreach (var monster in monsters) if (shot) Object.Destroy(monster); else monster.position = new(0, -4.5f);
        Assert.StartsWith(screen + "(0,0) Restart(0,0) Quit(0,0) Player", Play("2"));
        Assert.Equal(0, Time.timeScale);
    }

    [Theory, InlineData("MBullet"), InlineData("Monster")]
    public void LoseThenRestart(string tag)
    {
        // At y -2 the clone touches the Player at -3: the gap 1*2-1-1 is 0, which counts as
        // contact.
        Spawn(tag, -2);
        Assert.StartsWith("Gameover(0,0) Restart(0,0) Quit(0,0) Untagged", Play("1"));
        Assert.StartsWith("Player(0,-3)", Play("Restart OnButtonClick"));
    }

    [Fact]
    public void Quit()
    {
        Spawn("Monster", -2);
        // Quit starts inactive and FindWithTag skips inactive objects, so this first message
        // reaches nothing; only the second, sent after a frame, can.
        Play("Quit OnQuitGame", "1");
        Assert.False(Application.hasQuit);
        Play("Quit OnQuitGame");
        Assert.True(Application.hasQuit);
    }
}
