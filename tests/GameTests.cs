// One test a job, on SampleScene driven by its commands.
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class GameTests
{
    public GameTests() => SceneManager.LoadSceneAsync("SampleScene");
    static string Play(params string[] commands) => System.Array.ConvertAll(commands, SampleScene.Command)[^1];
    static GameObject Spawn(string tag, float y) => Object.Instantiate(GameObject.scene.Find(o => o.tag == tag && !o.activeSelf), new(0, y), Quaternion.identity);

    [Fact]
    public void Move() => Assert.Contains("Player(3,1)", Play("Player OnMouseDown", "mouse 2 1", "1", "Player OnMouseUp", "axis Horizontal 1", "5", "axis Horizontal 0"));

    [Fact]
    public void Shoot()
    {
        var monster = Spawn("Monster", 3);
        Assert.DoesNotContain("Bullet", Play("60"));
        Assert.DoesNotContain(monster, GameObject.scene);
    }

    [Fact]
    public void Win()
    {
        for (var frame = 0; frame < 300; frame++, Play("1"))
            foreach (var monster in GameObject.FindGameObjectsWithTag("Monster")) Object.Destroy(monster);
        Assert.StartsWith("Win(0,0) Restart(0,0) Quit(0,0)", Play("1"));
        Assert.Equal(0, Time.timeScale);
    }

    [Theory, InlineData("MBullet", -2, "Untagged"), InlineData("Monster", -2, "Untagged"), InlineData("Monster", -4.5f, "Player")]
    public void Lose(string tag, float y, string next)
    {
        Spawn(tag, y);
        Assert.StartsWith("Gameover(0,0) Restart(0,0) Quit(0,0) " + next, Play("1"));
    }

    [Fact]
    public void Restart()
    {
        Spawn("Monster", -2);
        Assert.StartsWith("Player(0,-3)", Play("1", "Restart OnButtonClick"));
    }

    [Fact]
    public void Quit()
    {
        Spawn("Monster", -2);
        Play("Quit OnQuitGame", "1");
        Assert.False(Application.hasQuit);
        Play("Quit OnQuitGame");
        Assert.True(Application.hasQuit);
    }
}
