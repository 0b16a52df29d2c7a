/*
 * Tests SymjCtrl, the mahjong table component. The test builds its object tree by hand, fills its
 * fields and calls it from Lua through host.Lua, so every call crosses the binding. The Lua module
 * answers GetWallLength with 16 and GetStartDrawSeat with 3. Every other listed callback becomes a
 * log line '<name args>', which Calls reads back in order. xUnit builds a fresh instance, and so a
 * fresh host and scene, for each test. Run turns seconds into frames at 30 per second, so every
 * timing check depends on that rate. For example, Run(0.03f) is ceil(0.9) = 1 frame and Run(1.1f)
 * is 33 frames.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using LuaFramework;
using UnityEngine;
using Xunit;

// The mahjong table: SymjCtrl in a scene built the way the table's Unity scene holds it,
// driven from Lua through its binding with the frame loop stepped. The table's Lua module (named
// after the GameObject, "Mahjong") logs each call SymjCtrl makes to it.
public class SymjTests : IDisposable
{
    /// <summary>
    /// The module is written to DataPath/lua/Mahjong.lua and run before SymjCtrl exists. A wall
    /// length of 16 gives each of the four wall roots 16 tiles, 64 in all. Table arguments are
    /// logged as x/y/z to two decimals, which is how the throw positions appear in the expected
    /// strings.
    /// </summary>
    const string Module = @"Mahjong = {}
        function Mahjong.GetWallLength() return 16 end
        function Mahjong.GetStartDrawSeat() return 3 end
        for _, name in ipairs({'MyStartDraw', 'SendGameStart', 'UpdateLeftTile', 'OnDeskClicked', 'OnThrowTile',
                'OnTileSelected', 'OnTileSelectedByDrag', 'SimRoominfo', 'SimWait', 'Test'}) do
            Mahjong[name] = function(...)
                local words = {name}
                for _, v in ipairs({...}) do table.insert(words, type(v) == 'table' and string.format('%.2f/%.2f/%.2f', v.x, v.y, v.z) or tostring(v)) end
                LuaFramework.Util.Log('<' .. table.concat(words, ' ') .. '>')
            end
        end";

    // The scene: UI camera (away from the table), debug console, managers, front camera, tile pools, table.
    readonly GameHost host = new GameHost();
    readonly SymjCtrl ctrl;
    readonly Camera front;
    /// <summary>
    /// Maps tile ids to hidden template objects, with id = suit*10 + rank. Range 1..37 without the
    /// multiples of ten gives 1–9, 11–19, 21–29 and 31–37.
    /// </summary>
    readonly Dictionary<int, GameObject> pool = new Dictionary<int, GameObject>();

    public SymjTests()
    {
        Go(null, "UI/Camera", 1000, 0, -10).AddComponent<Camera>();
        new GameObject("DebugConsole").AddComponent<DebugConsole>().ServerInfoList = new List<DebugConsole.ServerInfo>();
        new GameObject("GameManager");
        AppFacade.Instance.AddManager<VoiceManager>("VoiceManager");
        LuaManager lua = AppFacade.Instance.AddManager<LuaManager>("LuaScriptMgr");
        lua.InitStart();
        Directory.CreateDirectory(Util.DataPath + "lua");
        File.WriteAllText(Util.DataPath + "lua/Mahjong.lua", Module);
        lua.DoFile("Mahjong");
        front = Go(null, "FrontCamera", 0, 0, -10).AddComponent<Camera>();
        front.orthographicSize = 10;
        GameObject pooled = new GameObject("Pool");
        // Under an inactive parent the templates stay hidden. Each template gets its own mesh, so
        // a test can check which template a spawned tile copies.
        pooled.SetActive(false);
        foreach (int id in Enumerable.Range(1, 37).Where(i => i % 10 != 0))
        {
            pool[id] = Go(pooled, id.ToString());
            pool[id].AddComponent<MeshRenderer>();
            pool[id].AddComponent<MeshFilter>().mesh = new Mesh();
        }

        // The children SymjCtrl finds when it wakes; then the fields the scene fills in.
        GameObject root = new GameObject("Mahjong");
        Go(root, "Back/Table/Mao").AddComponent<TextMesh>();
        Go(root, "Back/Fan").SetActive(false);
        for (int seat = 1; seat < 4; seat++)
        {
            // Only seats 1–3 get a Model object carrying an Animation; InsertTile for seat 1 plays
            // on it.
            Go(root, "Back/Hand/" + seat + "/Model/majiang").transform.parent.gameObject.AddComponent<Animation>();
        }
        ctrl = root.AddComponent<SymjCtrl>();
        ctrl.tileWidth = 1;
        ctrl.tileHeigth = 0.5f;
        ctrl.tileLength = 0.7f;
        ctrl.dragSize = 1.5f;
        ctrl.dragShowDis = 400;
        ctrl.dragDeviation = 0.5f;
        ctrl.table = Go(root, "Desk");
        ctrl.diceRoot = Go(root, "Dice");
        ctrl.diceA = Go(root, "Dice/A");
        // Dice B sits at (2, 0, 0) with a Face1 child one unit up, so the face it was turned to
        // can be read from Face1's world position.
        ctrl.diceB = Go(root, "Dice/B", 2);
        Go(ctrl.diceB, "Face1", 0, 1);
        ctrl.table.AddComponent<Animation>();
        ctrl.diceRoot.AddComponent<Animation>();
        ctrl.wallRoots = Seats(root, "Wall", 8);
        ctrl.discardRoots = Seats(root, "Discard", 4);
        ctrl.handTileRoots = Seats(root, "Hand", 0);
        ctrl.doorRoots = Seats(root, "Door", 6);
        ctrl.handTileRoots[0].transform.localPosition = new Vector3(3, -5, 0);
        // Each suit array is indexed by rank − 1, so poolWan[0] is id 1 and poolZi[6] is id 37.
        ctrl.poolWan = Suit(0, 9);
        ctrl.poolTong = Suit(1, 9);
        ctrl.poolTiao = Suit(2, 9);
        ctrl.poolZi = Suit(3, 7);
        ctrl.frontMaterial = new Material();
        ctrl.backMaterial = new Material();
        ctrl.directionButtons = Seats(root, "Direction", 2);
        foreach (GameObject button in ctrl.directionButtons)
        {
            button.AddComponent<MeshRenderer>();
            button.AddComponent<Animator>();
        }
        ctrl.directionTextures = Enumerable.Range(0, 8).Select(i => new Texture2D(8, 8)).ToArray();
        ctrl.point = Go(root, "Point");
        ctrl.point.SetActive(false);
        TextMesh[] texts = new[] { "Room", "Score", "Blue", "Blue/Tens", "Yellow", "Yellow/Tens" }.Select(n => Go(root, n).AddComponent<TextMesh>()).ToArray();
        ctrl.room = texts[0];
        ctrl.score = texts[1];
        ctrl.blueUnits = texts[2];
        ctrl.blueTens = texts[3];
        ctrl.yellowUnits = texts[4];
        ctrl.yellowTens = texts[5];
        // Runs about three frames so that SymjCtrl's start-up has happened before a test begins.
        Run(0.1f);
    }

    // The object at the path under the parent, made where missing; the last one placed at x, y, z.
    static GameObject Go(GameObject parent, string path, float x = 0, float y = 0, float z = 0)
    {
        GameObject go = parent;
        foreach (string name in path.Split('/'))
        {
            Transform found = go == null ? null : go.transform.Find(name);
            GameObject next = found != null ? found.gameObject : new GameObject(name);
            // A child that is found is left where it is. Only a newly made object is parented.
            // With a null parent the first segment is made at the root, so Go(null, "UI/Camera")
            // makes UI and then UI/Camera under it.
            if (found == null && go != null)
            {
                next.transform.parent = go.transform;
            }
            go = next;
        }
        // Only the last object on the path is placed. Calling Go again on an existing path moves
        // that object.
        go.transform.localPosition = new Vector3(x, y, z);
        return go;
    }

    /// <summary>
    /// Makes four roots named name0..name3, with even seats at (0, d) and odd seats at (d, 0). For
    /// example, Seats(root, "Wall", 8) puts Wall2 at (0, 8, 0).
    /// </summary>
    static GameObject[] Seats(GameObject root, string name, float distance)
    {
        return Enumerable.Range(0, 4).Select(i => Go(root, name + i, i % 2 * distance, (1 - i % 2) * distance)).ToArray();
    }

    /// <summary>
    /// Returns the template objects for ranks 1..ranks of one suit. For example, Suit(3, 7) gives
    /// ids 31–37.
    /// </summary>
    GameObject[] Suit(int suit, int ranks) { return Enumerable.Range(1, ranks).Select(rank => pool[suit * 10 + rank]).ToArray(); }

    /// <summary>Runs the body as a Lua function of (...) with ctrl, the table's SymjCtrl as Lua finds it, and returns its results.</summary>
    object[] Lua(string body, params object[] args)
    {
        // ctrl is looked up through Lua's own Find and GetComponent, so the C# field is bypassed.
        // The extra args become the inner function's varargs.
        return host.Lua("local ctrl = UnityEngine.GameObject.Find('Mahjong'):GetComponent('SymjCtrl') return (function(...) " + body + " end)(...)", args);
    }

    void Run(float seconds) { host.Frames((int)Math.Ceiling(seconds * 30)); }

    /// <summary>The calls of the table's module whose names start so, in order, joined by " | ".</summary>
    string Calls(params string[] names)
    {
        // Only lines beginning with '<' and a listed name count, so SymjCtrl's own messages are
        // skipped. The outer whitespace and brackets are trimmed, turning '<SimWait 2>' into
        // 'SimWait 2'. Spaces inside the brackets stay.
        return string.Join(" | ", host.Log.Split('\n').Where(l => names.Any(n => l.StartsWith("<" + n))).Select(l => l.Trim().Trim('<', '>')));
    }

    /// <summary>
    /// Returns the direct children in sibling order, active or not.
    /// </summary>
    Transform[] Tiles(GameObject root) { return Enumerable.Range(0, root.transform.childCount).Select(root.transform.GetChild).ToArray(); }
    Vector2 Screen(Transform t)
    {
        // Projects through the front camera and drops the depth, giving a point the EasyTouch
        // simulation can use.
        Vector3 p = front.WorldToScreenPoint(t.position);
        return new Vector2(p.x, p.y);
    }
    public void Dispose() { host.Dispose(); }


    [Fact]
    public void WallsAreBuiltAndTheHandsDealtFromThem()
    {
        Animation desk = ctrl.table.GetComponent<Animation>();
        Lua(@"ctrl:SetAnimSpeed() ctrl:SetPlayersNum(2) ctrl:SetDiceValue(5)
            ctrl:RunDice(5) ctrl:SetDice(3) ctrl:Set2ndDice(2) ctrl:CreateWalls()");
        Assert.Equal("down", desk.playing);
        Assert.Equal("", ctrl.diceRoot.GetComponent<Animation>().playing);
        // With Dice B at (2, 0, 0) and Face1 at (0, 1, 0) under it, a quarter turn about z moves
        // Face1 to (2 − 1, 0, 0).
        Near(new Vector3(1, 0, 0), ctrl.diceB.transform.Find("Face1").position); // face 3: a quarter turn on z
        // 1.1 s is 33 frames, enough for the desk to have moved on from 'down' to 'up'.
        Run(1.1f);
        Assert.Equal("up", desk.playing);
        Assert.Contains("骰子 5 开抓方向0321 1 开始位置 26 结束位置 25", host.Log);
        Assert.All(ctrl.wallRoots, w => Assert.Equal(16, w.transform.childCount));
        Near(new Vector3(0, 8, 0), ctrl.wallRoots[2].transform.localPosition);

        // Seat 0 and seat 2 are dealt in turn, thirteen ids for seat 0 and id 0 for each of seat
        // 2's tiles.
        int[] ids = { 1, 2, 3, 4, 5, 6, 7, 8, 9, 11, 12, 13, 14 };
        Lua("for _, id in ipairs({...}) do ctrl:GameStartDrawTile(0, id) ctrl:GameStartDrawTile(2, 0) end",
            ids.Select(i => (object)i).ToArray());
        Run(1.4f);
        // At 42 frames the deal hasn't finished. By 162 frames MyStartDraw has been called,
        // followed by SendGameStart.
        Assert.Equal("", Calls("MyStartDraw"));
        Run(4);
        Assert.Equal("MyStartDraw | SendGameStart", Calls("MyStartDraw", "SendGameStart"));
        Assert.StartsWith("UpdateLeftTile 60 |", Calls("UpdateLeftTile"));
        Assert.EndsWith("| UpdateLeftTile 38", Calls("UpdateLeftTile"));
        // 26 hidden wall tiles equal the 13 + 13 tiles dealt.
        Assert.Equal(26, ctrl.wallRoots.Sum(w => Tiles(w).Count(c => !c.gameObject.activeSelf)));
        Transform[] mine = Tiles(ctrl.handTileRoots[0]).OrderBy(c => -c.localPosition.x).ToArray();
        Assert.Equal(ids.Select(i => i.ToString()), mine.Select(c => c.name));
        // Seat 0's hand, read right to left, keeps the dealt order at x = 0, −1 … −12. Each tile
        // is pickable: layer 12, a collider and the front material.
        Assert.Equal(Enumerable.Range(0, 13).Select(i => (float)-i), mine.Select(c => c.localPosition.x));
        Assert.All(mine, c => Assert.True(c.gameObject.layer == 12 && c.GetComponent<BoxCollider>() != null
            && c.GetComponent<MeshRenderer>().sharedMaterial == ctrl.frontMaterial));
        Assert.Equal(13, ctrl.handTileRoots[2].transform.childCount);
    }

    [Fact]
    public void TilesAreSpawnedByIdRelabelledAndPlacedUnderTheirRoots()
    {
        object[] r = Lua(@"local a, b, c = ctrl:SpawnTile(13), ctrl:SpawnTile(0), ctrl:SpawnTile(48)
            local fresh = ctrl:GetTileValue(a)
            ctrl:ChangeTile(a, 37)
            ctrl:SetTilePos(a, 1, 3, 2, -1, 1)
            ctrl:SetTilePos(b, 2, 2, 1, 0, 3)
            return fresh, ctrl:GetTileValue(a), ctrl:GetTileValue(b), c, ctrl:GetActiveGameObject(c),
                ctrl:GetActiveGameObject(a), ctrl:GetActiveGameObject(b)");
        // Handles are handed out from 0 in spawn order, and the failed spawn of 48 still takes
        // one. That makes c equal to 2 and d below equal to handle 3.
        Assert.Equal(new[] { 13, 37, 0, 2 }, r.Take(4).Select(Convert.ToInt32));
        Assert.Null(r[4]);
        Assert.Contains("生成麻将牌失败! ID无效: 48", host.Log);
        Assert.Contains("位置的麻将牌值: 1(Clone)", host.Log);
        GameObject a = (GameObject)r[5], b = (GameObject)r[6];
        Assert.Equal("37", a.name);
        Assert.Same(pool[37].GetComponent<MeshFilter>().mesh, a.GetComponent<MeshFilter>().mesh);
        // The area argument picks the root group: seat 1, area 3 goes under doorRoots[1], and seat
        // 2, area 2 goes under discardRoots[2].
        Assert.Same(ctrl.doorRoots[1].transform, a.transform.parent);
        Near(new Vector3(2, 0, 1), a.transform.localPosition);
        Assert.Same(ctrl.discardRoots[2].transform, b.transform.parent);
        Near(new Vector3(1, 0, 3), b.transform.localPosition);
        // The point marker follows b's world x and z at height 0, but stays hidden until
        // ShowPoint.
        Near(new Vector3(b.transform.position.x, 0, b.transform.position.z), ctrl.point.transform.position);
        Assert.False(ctrl.point.activeSelf);
        Lua("ctrl:ShowPoint()");
        Assert.True(ctrl.point.activeSelf);

        // Seat 0's hand tile: pickable with its front up, raised by a nudge; then discarded.
        GameObject d = (GameObject)Lua("local d = ctrl:SpawnTile(5) ctrl:SetTilePos(d, 0, 1, -2, 0, 0) "
            + "ctrl:SetTilePos(d, 0, 0, 0, 0.25, 0) return ctrl:GetActiveGameObject(d)")[0];
        Assert.Equal(12, d.layer);
        Assert.Same(ctrl.frontMaterial, d.GetComponent<MeshRenderer>().sharedMaterial);
        // The second call with area 0 keeps x at −2 and takes the nudge on y, giving (−2, 0.25,
        // 0).
        Near(new Vector3(-2, 0.25f, 0), d.transform.localPosition);
        // Moves handle 3, which is d, into seat 0's discard. Two frames later it has lost its pick
        // layer and collider and shows the back material.
        Lua("ctrl:SetTilePos(3, 0, 2, 0, 0, 0)");
        Run(0.05f);
        Assert.Equal(11, d.layer);
        Assert.Same(ctrl.backMaterial, d.GetComponent<MeshRenderer>().sharedMaterial);
        Assert.Null(d.GetComponent<BoxCollider>());
    }

    [Fact]
    public void TouchSelectsAHandTileDragsAndThrowsItOrClicksTheDesk()
    {
        // Seat 0 gets tiles 11, 12 and 13 at x = 0, −1 and −2; the front camera must be set for
        // touches to hit them.
        Lua("ctrl:SetFrontCamera(UnityEngine.GameObject.Find('FrontCamera'):GetComponent('Camera')) for i = 0, 2 do ctrl:SetTilePos(ctrl:SpawnTile(11 + i), 0, 1, -i, 0, 0) end");
        Transform[] hand = Tiles(ctrl.handTileRoots[0]);
        // A tap on hand[1] is logged as OnTileSelected with index 1 and id 12.
        Tap(Screen(hand[1]));
        Vector2 at = Screen(hand[2]), up = new Vector2(at.x, 800);
        EasyTouch.SimulateTouchStart(at, 0);
        EasyTouch.SimulateDrag(new Vector2(at.x, 300), 0);
        // Dragging to y = 300 makes no drag copy yet. After a frame and a drag to y = 800, the
        // copy 13(Clone) is active.
        Assert.Null(GameObject.Find("13(Clone)"));
        Run(0.03f);
        EasyTouch.SimulateDrag(up, 0);
        Assert.True(GameObject.Find("13(Clone)").activeSelf);
        EasyTouch.SimulateTouchUp(up, 0);
        // A tap away from the tiles is logged as OnDeskClicked, and the drag copy is gone a frame
        // later.
        Tap(new Vector2(360, 1200));
        Run(0.03f);
        Assert.Null(GameObject.Find("13(Clone)"));
        Assert.Equal("OnTileSelected 1 12 | OnTileSelectedByDrag 2 13 | OnThrowTile 2 13 1.00/3.00/-1.00 | OnDeskClicked",
            Calls("OnTile", "OnThrow", "OnDesk"));
    }

    [Fact]
    public void UntouchableAndClearDragStopTouchesAndALowDragThrowsOnlyWhenQuick()
    {
        Lua("ctrl:SetFrontCamera(UnityEngine.GameObject.Find('FrontCamera'):GetComponent('Camera')) ctrl:SetTilePos(ctrl:SpawnTile(11), 0, 1, 0, 0, 0) ctrl:SetUntouchable(true)");
        Vector2 at = Screen(Tiles(ctrl.handTileRoots[0])[0]), high = new Vector2(at.x, 800), low = new Vector2(at.x, 300);
        // This tap is made while untouchable, so it logs nothing.
        Tap(at);
        Lua("ctrl:SetUntouchable(false)");
        EasyTouch.SimulateTouchStart(at, 0);
        EasyTouch.SimulateDrag(high, 0);
        // The drag to y = 800 has already logged a selection. ClearDrag before the release means
        // no throw follows.
        Lua("ctrl:ClearDrag()");
        EasyTouch.SimulateTouchUp(high, 0);
        // A release at y = 300 after two drag events doesn't throw, while one after a single drag
        // event does. The last expected throw is that quick one.
        foreach (int drags in new[] { 2, 1 })
        {
            EasyTouch.SimulateTouchStart(at, 0);
            for (int i = 0; i < drags; i++) EasyTouch.SimulateDrag(low, 0);
            EasyTouch.SimulateTouchUp(low, 0);
        }
        Run(0.03f);
        Assert.Equal("OnTileSelectedByDrag 0 11 | OnTileSelectedByDrag 0 11 | OnTileSelectedByDrag 0 11 | OnThrowTile 0 11 3.00/-4.81/-1.00",
            Calls("OnTile", "OnThrow"));
        Assert.Null(GameObject.Find("11(Clone)"));
    }

    [Fact]
    public void InsertTileMovesTheDrawnTileIntoTheHand()
    {
        // Seat 0 threw its second tile and drew one; seat 1's hand model carries its drawn tile to slot 0.
        Lua(@"ctrl:SetAnimSpeed() for i = 0, 3 do ctrl:SetTilePos(ctrl:SpawnTile(i + 1), 0, 1, -i, 0, 0) end
            ctrl:SetTilePos(1, 0, 2, 0, 0, 0) ctrl:SetTilePos(ctrl:SpawnTile(9), 0, 1, -4.25, 0, 0)
            for i = 0, 1 do ctrl:SetTilePos(ctrl:SpawnTile(21 + i), 1, 1, -i, 0, 0) end
            ctrl:SetTilePos(ctrl:SpawnTile(29), 1, 1, -3, 0, 0)
            ctrl:InsertTile(0, 4, 2, 4) ctrl:InsertTile(1, 7, 3, 1)");
        // EasyTouch stays off while InsertTile moves the tiles and is back on 12 frames later.
        EasyTouch touch = ctrl.GetComponent<EasyTouch>();
        Assert.False(touch.enabled);
        Run(0.4f);
        Assert.True(touch.enabled);
        Assert.Equal("Animation05", ctrl.GetHand(1).transform.GetComponentInChildren<Animation>(true).playing);
        Run(0.8f);
        // Handle 1, which is tile 2, went to seat 0's discard. Seat 0 ends as 1 3 4 9 and seat 1
        // as 29 21 22, each packed to x = 0, −1, −2 …
        foreach (var seat in new[] { (0, "1 3 4 9"), (1, "29 21 22") })
        {
            Transform[] hand = Tiles(ctrl.handTileRoots[seat.Item1]).OrderBy(c => -c.localPosition.x).ToArray();
            Assert.Equal(seat.Item2, string.Join(" ", hand.Select(c => c.name)));
            Assert.Equal(Enumerable.Range(0, hand.Length).Select(i => (float)-i), hand.Select(c => c.localPosition.x));
        }
    }

    [Fact]
    public void TilesLeaveTheWallFromBothEndsAndTheRestIsReported()
    {
        object[] r = Lua("ctrl:SetDiceValue(5) ctrl:CreateWallTiles(4, 2) return ctrl:LastTileFromWall(), ctrl:RemoveFormWall(1, true)");
        // The object LastTileFromWall returns is the same one RemoveFormWall(1, true) then takes
        // off the wall.
        Assert.Same(r[0], r[1]);
        Assert.Equal("22", ((GameObject)r[0]).name);
        Assert.Equal("UpdateLeftTile 60 | UpdateLeftTile 58 | UpdateLeftTile 57", Calls("UpdateLeftTile"));
        IEnumerable<string> gone = ctrl.wallRoots.SelectMany(Tiles).Where(c => !c.gameObject.activeSelf).Select(c => c.name);
        // Seven wall tiles are inactive, 22 and 24–29, and the left count goes 60 → 58 → 57. The
        // names are all two digits, so sorting them as strings matches sorting them as numbers.
        Assert.Equal(new[] { "22", "24", "25", "26", "27", "28", "29" }, gone.OrderBy(n => n));
    }

    [Fact]
    public void ColouredTilesAreAnimatedAsWritten()
    {
        // Handles run a = 0 … e = 4, then 5 and 6 for the tiles of seats 1 and 2. So r[4] is e,
        // the yellow dropped tile, and DarkHandTile(3, …) below refers to d.
        object[] r = Lua(@"ctrl:SetAnimSpeed()
            local a, b, c = ctrl:SpawnTile(13), ctrl:SpawnTile(13), ctrl:SpawnTile(14)
            ctrl:SetTilePos(a, 1, 2, 0, 0, 0) ctrl:SetTilePos(b, 2, 3, 0, 0, 0) ctrl:SetTilePos(c, 1, 2, 1, 0, 0)
            ctrl:BlueTiles(13, true)
            local d, e = ctrl:SpawnTile(1), ctrl:SpawnTile(2)
            ctrl:SetTilePos(d, 0, 1, 0, 0, 0) ctrl:SetTilePos(e, 0, 1, -1, 0, 0)
            ctrl:DarkHandTile(d, true) ctrl:YellowTile(e) ctrl:DrawDropTile(e)
            for i = 1, 2 do ctrl:SetTilePos(ctrl:SpawnTile(20 + i), i, 1, -i, 0, 0) end
            ctrl:PullDown()
            local all = {} for i = 0, 6 do all[i + 1] = ctrl:GetActiveGameObject(i) end return table.unpack(all)");
        // The renderer is not there: the colours are set on the tiles' materials, and no one reads them.
        Lua("ctrl:BlueTiles(13, false) ctrl:DarkHandTile(3, false)");

        Transform drawn = ((GameObject)r[4]).transform;
        Run(0.03f);
        // One frame into the drop, e is still above its slot. After 30 more frames it rests at
        // (−1, 0, 0).
        Assert.InRange(drawn.localPosition.y, 0.01f, 0.099f);
        Run(1);
        Near(new Vector3(-1, 0, 0), drawn.localPosition);
        // PullDown lowered the other seats' hand tiles to y = −0.1 and z = 0.16, keeping their x.
        Near(new Vector3(-1, -0.1f, 0.16f), ((GameObject)r[5]).transform.localPosition);
        Near(new Vector3(-2, -0.1f, 0.16f), ((GameObject)r[6]).transform.localPosition);
    }

    [Fact]
    public void TextsCountDownAndDirectionButtons()
    {
        object[] r = Lua(@"ctrl:SetDeskText('房间 8', '第 2 局') ctrl:SetMaoText('猫 3') ctrl:SetCountDown(1, 27)
            ctrl:SetDirectionButton(1, 2, true) ctrl:PressDirectionButton(3) return ctrl:GetMaoText()");
        Assert.Equal(new[] { "房间 8", "第 2 局", "猫 3", "猫 3" },
            new[] { ctrl.room.text, ctrl.score.text, ctrl.transform.Find("Back/Table/Mao").GetComponent<TextMesh>().text, r[0] });
        // The first argument picks the colour: 1 writes yellow, 27 is split into units 7 and tens
        // 2, and the blue digits are hidden.
        Assert.Equal("7 2", ctrl.yellowUnits.text + " " + ctrl.yellowTens.text);
        Assert.False(ctrl.blueUnits.gameObject.activeSelf);
        Lua("ctrl:SetCountDown(0, 5)");
        // For 5 the tens digit reads 0 rather than staying empty.
        Assert.Equal("5 0", ctrl.blueUnits.text + " " + ctrl.blueTens.text);
        Assert.False(ctrl.yellowUnits.gameObject.activeSelf);

        // Button 1 shows direction 2 (textures 4 normal, 5 highlighted); the animators play their states.
        Func<string> buttons = () => string.Join(" ", ctrl.directionButtons.Select(b => Array.IndexOf(ctrl.directionTextures,
            b.GetComponent<MeshRenderer>().material.GetTexture("_MainTex")) + b.GetComponent<Animator>().playing));
        // Each entry is the texture index, or −1 for none, followed by the animator state. Button
        // 3 plays 'anniu' after PressDirectionButton(3).
        Assert.Equal("-1 5 -1 -1anniu", buttons());
        Lua("ctrl:SetActSeat(1, false)");
        Assert.Equal("-1idle 4idle -1idle -1idle", buttons());
        Lua("ctrl:SetActSeat(1, true)");
        Assert.Equal("-1idle 5mingan -1idle -1idle", buttons());
    }

    [Fact]
    public void DestroyAllTilesAndResetClearTheTable()
    {
        object[] r = Lua(@"ctrl:SetDiceValue(5) ctrl:CreateWallTiles(4, 0)
            for seat = 0, 2 do ctrl:SetTilePos(ctrl:SpawnTile(seat + 1), seat, seat + 1, 0, 0, 0) end
            ctrl:ShowPoint() ctrl:DestroyAllTiles() ctrl:Reset() return ctrl:GetActiveGameObject(0)");
        Run(0.03f);
        Assert.Null(r[0]);
        Assert.Contains("获取麻将牌失败 goid: 0", host.Log);
        Assert.All(ctrl.wallRoots.SelectMany(Tiles), c => Assert.False(c.gameObject.activeSelf));
        Assert.Empty(new[] { ctrl.handTileRoots, ctrl.discardRoots, ctrl.doorRoots }.SelectMany(g => g).SelectMany(Tiles));
        Assert.False(ctrl.point.activeSelf);
        Lua("ctrl:CreateWallTiles(0, 0)");
        // CreateWallTiles(0, 0) reactivates all 4 × 16 wall tiles.
        Assert.Equal(64, ctrl.wallRoots.SelectMany(Tiles).Count(c => c.gameObject.activeSelf));
        Assert.Contains("骰子 0 开抓方向0321 1 开始位置 16 结束位置 15", host.Log);
    }

    [Fact]
    public void DebugWindowButtonsCallTheSimFunctions()
    {
        foreach (string button in new[] { "助手", "房间", "别人抓", "test" })
        {
            // The typed 2 becomes the argument that SimWait logs.
            if (button == "别人抓") Host.TypeText("2");
            Host.ClickButton(button);
            Run(0.03f);
        }
        // The first button logs no module call. The expected Test line keeps the space left inside
        // its brackets.
        Assert.Equal("SimRoominfo | SimWait 2 | Test 2 ", Calls("Sim", "Test"));
    }

    /// <summary>
    /// Touch start and release happen at the same point with no frame between them.
    /// </summary>
    static void Tap(Vector2 at) { EasyTouch.SimulateTouchStart(at, 0); EasyTouch.SimulateTouchUp(at, 0); }
    /// <summary>
    /// Compares with Vector3's == and, on failure, reports the actual components.
    /// </summary>
    static void Near(Vector3 expected, Vector3 actual) { Assert.True(expected == actual, actual.x + ", " + actual.y + ", " + actual.z); }
}
