// Plays Unity's part: builds the scene SampleScene and plays it from typed commands.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Builds the scene's objects and turns typed lines into frames, input values or messages,
/// reporting active objects after each line.
/// </summary>
public static class SampleScene
{
    static GameObject Make(string tag, float y, bool active, params Component[] components) => new(components) { tag = tag, position = new(0, y), activeSelf = active };

    /// <summary>
    /// Prefabs stay inactive, so they get no Update, invoke or collision calls and tag searches
    /// skip them; both Monster prefabs share one tag.
    /// </summary>
    static GameObject Prefab(string tag, params Component[] scripts) => Make(tag, 0, false, [new Rigidbody2D(), new Collider2D(), .. scripts]);

    public static void Load()
    {
        var (gameover, win) = (Make("Gameover", 0, false), Make("Win", 0, false));
        var restart = Make("Restart", 0, false, new RestartGame());
        var quit = Make("Quit", 0, false, new QuitGame());
        var bullet = Prefab("Bullet", new MovingBulletsEnemies { dir = new(0, 10) }, new BulletPlayerCollision());
        var monsterBullet = Prefab("MBullet", new MovingBulletsEnemies { dir = new(0, -5) }, new MonsterBullet());
        var chaser = Prefab("Monster", new MoveToPlayer());
        var shooter = Prefab("Monster", new MovingBulletsEnemies { dir = new(0, -2) }, new SpawnBullet { bullet = monsterBullet });
        Make("Player", -3, true, new Rigidbody2D(), new Collider2D(), new PlayerMovement(), new SpawnBullet { bullet = bullet }, new MonsterPlayerCollision { Gameover = gameover, Restart = restart, Quit = quit });
        Make("Untagged", 4, true, new SpawnMonster { monster1 = chaser, monster2 = shooter, win = win, Restart = restart, Quit = quit });
        Make("Wall", -5, true, new Collider2D { size = new(20, 1) }, new WallCollision { Gameover = gameover, Restart = restart, Quit = quit });
    }

    public static string Command(string line)
    {
        // A bare integer runs that many frames (none if zero or negative); axis and mouse lines
        // set Input, and a malformed number makes float.Parse throw; any other two-word line goes
        // to the first active object with that tag, or nowhere.
        if (int.TryParse(line, out var frames))
            while (frames-- > 0) PlayerLoop.RunFrame();
        else if (line.Split() is ["axis", var name, var value])
            Input.axes[name] = float.Parse(value);
        else if (line.Split() is ["mouse", var x, var y])
            Input.mousePosition = new(float.Parse(x), float.Parse(y));
        else if (line.Split() is [var tag, var message] && GameObject.FindWithTag(tag) is { } target)
            PlayerLoop.Send(target, message);
        // Lists active objects in scene order, which is creation order, as tag(x,y) with at most
        // one decimal, e.g. "Player(3,1)".
        return string.Join(" ", GameObject.scene.FindAll(o => o.activeSelf).ConvertAll(o => $"{o.tag}({o.position.X:0.#},{o.position.Y:0.#})"));
    }

    public static void Main()
    {
        // Loading destroys every existing object, then calls this class's Load by reflection
        // because the class name matches the scene name.
        SceneManager.LoadSceneAsync("SampleScene");
        while (!Application.hasQuit && Console.ReadLine() is { } line) Console.WriteLine(Command(line));
    }
}
