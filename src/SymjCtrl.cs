using System;
using System.Collections;
using System.Collections.Generic;
using LuaFramework;
using UnityEngine;

public class SymjCtrl : MonoBehaviour
{
    private enum TILE_ROOT_TYPE
    {
        HAND = 1,
        DISCARD = 2,
        DOOR = 3,
        UI = 4
    }
    
    private List<GameObject> activeTiles = new List<GameObject>();
    private List<GameObject> wallTiles = new List<GameObject>();
    private List<List<GameObject>> firstHandTile = new List<List<GameObject>>();
    private const int HAND_TILE_LENGTH = 13;
    public float tileWidth;
    public float tileHeigth;
    public float tileLength;
    public Texture2D[] tileTextures;
    public GameObject table;
    public GameObject[] wallRoots;
    public GameObject[] discardRoots;
    public GameObject[] handTileRoots;
    public GameObject[] doorRoots;
    public GameObject[] poolWan;
    public GameObject[] poolTong;
    public GameObject[] poolTiao;
    public GameObject[] poolZi;
    public Material frontMaterial;
    public Material backMaterial;
    public GameObject[] directionButtons;
    public Texture2D[] directionTextures;
    public GameObject diceRoot;
    public GameObject diceA;
    public GameObject diceB;
    public GameObject point;
    public TextMesh room;
    public TextMesh score;
    public TextMesh mao;
    public TextMesh blueTens;
    public TextMesh blueUnits;
    public TextMesh yellowTens;
    public TextMesh yellowUnits;
    public float dragSize;
    public float dragShowDis;
    public float dragDeviation;
    public float dragTime;
    public float dtTime;
    private int dealerIndex;
    private int diceValue;
    private bool reverseFromWallSwitch;
    private int wallStart;
    private int wallEnd;
    public Transform handRoot;
    private GameObject exFan;
    private EasyTouch easyTouch;
    private Camera uiCamera;
    private int wallLength;
    private float m_startAnimSpeed;
    private float m_drawAnimSpeed;
    private float m_insertAnimSpeed;
    private float m_pulldownAnimSpeed;
    private int m_playersNum;
    private Vector3 m_touch_start_pos;
    private GameObject curTouchGo;
    private GameObject dragGo;
    private float startPos;
    private float dragDuration;
    private bool isDrag;
    private GameObject[] hands = new GameObject[4];
    private bool show;
    private Rect _windowRect;
    private string seat = string.Empty;
    private string tile = string.Empty;
    private bool give_up;
    private bool chow;
    private bool pong;
    private bool kong;
    private bool win;
    private bool additive_kong;
    private bool concealed_kong;
    private bool wind_kong;
    private bool zfb_kong;
    private bool ready_hand;
    private bool show_egg;
    private GUIStyle style;

    
    /// <summary>
    /// EasyTouch picks only layer 12, the layer TileTransformSetting gives to the local player's
    /// hand tiles.
    /// </summary>
    private void Awake()
    {
        this.handRoot = this.transform.FindChild("Back/Hand");
        this.easyTouch = gameObject.AddComponent<EasyTouch>();
        this.easyTouch.enable2FingersGesture = false;
        this.easyTouch.pickableLayers = 1 << 12;
        this.mao = transform.FindChild("Back/Table/Mao").GetComponent<TextMesh>();
        exFan = transform.FindChild("Back/Fan").gameObject;
        this.uiCamera = GameObject.Find("UI/Camera").GetComponent<Camera>();
    }

    private void Start()
    {
        this.dragTime = 0.05f;
    }

    private void Update()
    {
        this.dtTime = Time.deltaTime;
    }

    private GameObject SpawnAnyTile()
    {
        return Instantiate(this.poolWan[0]);
    }

    private GameObject SpawnTileById(int id)
    {
        var tilePrefab = this.GetTileFromPool(id);
        if (tilePrefab)
        {
            var instantiate = Instantiate(tilePrefab);
            instantiate.name = instantiate.name.Replace("(Clone)", string.Empty);
            return instantiate;
        }

        Debug.LogError("生成麻将牌失败! ID无效: " + id);
        return null;
    }

    /// <summary>
    /// An id encodes suit*10 + rank. Suit 0 is Wan, 1 is Tong, 2 is Tiao and 3 is Zi, and rank
    /// starts at 1. Example: id 13 gives poolTong[2]. An unknown suit, or a rank past the pool,
    /// returns null.
    /// </summary>
    private GameObject GetTileFromPool(int id)
    {
        var suit = id / 10;
        var rank = id % 10;
        GameObject[] poolArray = null;
        switch (suit)
        {
            case 0:
                poolArray = this.poolWan;
                break;
            case 1:
                poolArray = this.poolTong;
                break;
            case 2:
                poolArray = this.poolTiao;
                break;
            case 3:
                poolArray = this.poolZi;
                break;
        }

        if (poolArray != null && rank - 1 < poolArray.Length)
        {
            return poolArray[rank - 1];
        }

        return null;
    }

    /// <summary>
    /// Each face is reached by a fixed rotation from the face-1 pose. Face 6 can be reached by
    /// turning 180 degrees on either x or z, and the axis is chosen at random so the result varies.
    /// </summary>
    private void SetDiceNumber(GameObject go, int num)
    {
        var euler = Vector3.zero;
        switch (num)
        {
            case 1:
                break;
            case 2:
                euler.x = 90;
                break;
            case 3:
                euler.z = 90;
                break;
            case 4:
                euler.z = -90;
                break;
            case 5:
                euler.x = -90;
                break;
            case 6:
                if (UnityEngine.Random.value > 0.5f)
                {
                    euler.x = 180;
                }
                else
                {
                    euler.z = 180;
                }

                break;
        }

        go.transform.localEulerAngles = euler;
    }

    /// <summary>
    /// The table drops, the walls are built, and each wall starts one tileLength out and tweens
    /// back to its place. Wall 3 is offset on -x and the others on +y or +x. Then the table rises.
    /// Every wait is divided by m_startAnimSpeed, so that speed must be non-zero.
    /// </summary>
    private IEnumerator CreateWallsCoroutine()
    {
        //桌子下降
        var tableAnim = table.GetComponent<Animation>();
        tableAnim["down"].speed = m_startAnimSpeed;
        tableAnim.Play("down");
        yield return new WaitForSeconds(0.5f / m_startAnimSpeed);

        CreateWallTiles(0, 0);

        //各墙合并
        {
            var pos = wallRoots[0].transform.localPosition;
            var ori = pos;
            pos.y += this.tileLength;
            wallRoots[0].transform.localPosition = pos;
            TweenPosition.Begin(wallRoots[0].gameObject, 0.5f / m_startAnimSpeed, ori);
        }
        {
            var pos = wallRoots[1].transform.localPosition;
            var ori = pos;
            pos.x += this.tileLength;
            wallRoots[1].transform.localPosition = pos;
            TweenPosition.Begin(wallRoots[1].gameObject, 0.5f / m_startAnimSpeed, ori);
        }
        {
            var pos = wallRoots[2].transform.localPosition;
            var ori = pos;
            pos.y += this.tileLength;
            wallRoots[2].transform.localPosition = pos;
            TweenPosition.Begin(wallRoots[2].gameObject, 0.5f / m_startAnimSpeed, ori);
        }
        {
            var pos = wallRoots[3].transform.localPosition;
            var ori = pos;
            pos.x -= this.tileLength;
            wallRoots[3].transform.localPosition = pos;
            TweenPosition.Begin(wallRoots[3].gameObject, 0.5f / m_startAnimSpeed, ori);
        }
        yield return new WaitForSeconds(0.5f / m_startAnimSpeed);

        //桌子上升
        tableAnim["up"].speed = m_startAnimSpeed;
        tableAnim.Play("up");
    }


    //补牌
    public void CreateWallTiles(int forward, int back)
    {
        // wallLength is re-read from the scripting layer each time. When nothing comes back, the
        // last value is kept.
        var retValues = Util.CallMethod(this.name, "GetWallLength");
        if (retValues != null)
        {
            wallLength = Util.Int(retValues[0]);
        }

        // Wall tiles are created once and reused. DestroyAllTiles only deactivates them, and this
        // branch reactivates them.
        if (this.wallTiles.Count == 0)
        {
            //生成总牌堆
            var totalLength = this.wallLength * 4;
            for (var i = 0; i < totalLength; i++)
            {
                //每堵墙16张
                var wallIndex = i / this.wallLength;

                //0321
                wallIndex = 4 - wallIndex;
                if (wallIndex == 4)
                {
                    wallIndex = 0;
                }

                var wallGo = this.wallRoots[wallIndex];
                var wallTrans = wallGo.transform;

                var slot = i % this.wallLength;

                var go = SpawnAnyTile();

                var spawnTrans = go.transform;
                spawnTrans.parent = wallTrans;
                spawnTrans.localScale = Vector3.one;
                spawnTrans.localEulerAngles = new Vector3(90, 0, 0);

                // Tiles are stacked in pairs: even slot is the top tile at y = tileHeigth, and odd
                // slot is the bottom tile at y = 0. slot/2 is integer division. Example with
                // wallLength 16: offset = 4.5, so slot = 0 lands at x = 2.5 widths and slot = 15 at
                // x = -4.5 widths.
                var offset = this.wallLength / 2 + 1f;
                offset = offset / 2;
                spawnTrans.localPosition = new Vector3((slot / 2 - offset + 2) * -this.tileWidth, (slot % 2 != 0) ? 0 : this.tileHeigth, 0f);

                go.name = i.ToString();

                this.wallTiles.Add(go);
            }
        }
        else
        {
            for (int i = 0, len = this.wallTiles.Count; i < len; i++)
            {
                this.wallTiles[i].SetActive(true);
            }
        }

        //开抓的座位front,color,1321
        var postion = Util.Int(Util.CallMethod(this.name, "GetStartDrawSeat")[0]);
        // Seats 1 and 3 are swapped so the seat matches the 0,3,2,1 wall order used above.
        if (postion == 3)
        {
            postion = 1;
        }
        else if (postion == 1)
        {
            postion = 3;
        }

        // Drawing starts two tiles per dice pip into the chosen wall, and the end sits one tile
        // before that. Example: position 1, wallLength 16 and dice 5 give start 26 and end 25.
        this.wallStart = postion * wallLength + this.diceValue * 2;
        this.wallEnd = this.wallStart - 1;
        Debug.Log("庄 " + this.dealerIndex + " 骰子 " + this.diceValue + " 开抓方向0321 " + postion + " 开始位置 " + this.wallStart +
                  " 结束位置 " + this.wallEnd);

        if (forward != 0)
        {
            this.RemoveFormWall(forward, false);
        }

        if (back != 0)
        {
            this.RemoveFormWall(back, true);
        }
    }

    public GameObject GetActiveGameObject(int i)
    {
        if (i < this.activeTiles.Count && i >= 0)
        {
            return this.activeTiles[i];
        }

        Debug.LogError("SymjCtrl.cs ====== 获取麻将牌失败 goid: " + i);
        return null;
    }

    private IEnumerator DrawHandTilesAnimation(float delay, int index)
    {
        yield return new WaitForSeconds((delay + 1.5f) / m_startAnimSpeed);

        var order = new List<int>();
        for (var i = 0; i < HAND_TILE_LENGTH; i++)
        {
            order.Add(i);
        }

        if (index == 0)
        {
            Shuffle(order);
            Util.CallMethod(this.name, "MyStartDraw");
        }

        for (int i = 0, len = order.Count; i < len; i++)
        {
            // For the local seat, the indices are shuffled, so tiles appear in random slots. The
            // 95-degree dip below then lays them back in sorted slot order before SendGameStart.
            var tile = this.firstHandTile[this.SceneToReal(index)][order[i]];
            tile.transform.localPosition = this.GetHandTilePosition(i, HAND_TILE_LENGTH);
            StartCoroutine(this.AnimateTileFlip(tile, i, index));
            // Four tiles leave the wall per group of four dealt, followed by a pause. The 13th tile
            // (i == 12) removes a single tile.
            if (i % 4 == 3)
            {
                this.RemoveFormWall(4, false);
                yield return new WaitForSeconds(0.4f / m_startAnimSpeed);
            }
            else if (i == 12)
            {
                this.RemoveFormWall(1, false);
            }
        }

        if (index == 0)
        {
            yield return new WaitForSeconds(0.3f / m_startAnimSpeed);
            for (int i = 0, len = firstHandTile[SceneToReal(index)].Count; i < len; i++)
            {
                var tile = firstHandTile[SceneToReal(index)][i];
                var tr = UITweener.Begin<TweenRotation>(tile, 0.15f / m_startAnimSpeed);
                tr.to = new Vector3(95, 0, 0);
                tr.from = Vector3.zero;
            }

            yield return new WaitForSeconds(0.25f / m_startAnimSpeed);
            for (int i = 0, len = firstHandTile[SceneToReal(index)].Count; i < len; i++)
            {
                var tile = firstHandTile[SceneToReal(index)][i];
                var tr = UITweener.Begin<TweenRotation>(tile, 0.15f / m_startAnimSpeed);
                tr.from = new Vector3(95, 0, 0);
                tr.to = Vector3.zero;
                tile.transform.localPosition = this.GetHandTilePosition(i, HAND_TILE_LENGTH);
            }

            yield return new WaitForSeconds(0.15f / m_startAnimSpeed);
            Util.CallMethod(this.name, "SendGameStart");
        }
    }

    private IEnumerator AnimateTileFlip(GameObject tile, int index, int seat)
    {
        var tr = UITweener.Begin<TweenRotation>(tile, 0.5f / m_startAnimSpeed);
        tr.from = new Vector3(180, 0, 0);
        tr.to = Vector3.zero;
        if (seat == 0)
        {
            var ex = Instantiate(exFan);
            ex.transform.parent = tr.transform.parent;
            ex.transform.localPosition = tr.transform.localPosition;
            ex.transform.localEulerAngles = Vector3.zero;
            ex.transform.localScale = Vector3.one;
            ex.SetActive(true);
            yield return new WaitForSeconds(0.31f / m_startAnimSpeed);

            Destroy(ex);
        }
    }

    //自己手牌的位置
    private Vector3 GetHandTilePosition(int index, int length)
    {
        return new Vector3(-index * this.tileWidth, 0, 0);
    }

    private static Color DEFAULT_COLOR = new Color(0.5568628f, 0.5568628f, 0.5568628f);
    private static Color BLUE_COLOR = new Color(0.43529412f, 0.4745098f, 0.57254905f);
    private static Color YELLOW_COLOR = new Color(0.39215687f, 0.39215687f, 0.27450982f);
    private static Color DEFAULT_HAND_COLOR = new Color(0.43137255f, 0.43137255f, 0.43137255f);
    private static Color DARK_HAND_COLOR = new Color(0.27450982f, 0.27450982f, 0.27450982f);

    private void SetHandTileColor(GameObject go, Color color)
    {
        if (go)
        {
            var meshRenderer = go.GetComponent<MeshRenderer>();
            meshRenderer.material.SetColor("_Color", color);
        }
    }

    /// <summary>
    /// Scene seats are table positions. Real seats are compact list indices. With two players,
    /// scene seats 0 and 2 map to 0 and 1. With three players, 0, 1 and 3 map to 0, 1 and 2.
    /// RealToScene is the inverse.
    /// </summary>
    private int SceneToReal(int seat)
    {
        var real = seat;
        if (m_playersNum == 2)
        {
            if (seat == 2)
            {
                real = 1;
            }
        }
        else if (m_playersNum == 3)
        {
            if (seat == 3)
            {
                real = 2;
            }
        }

        return real;
    }

    private int RealToScene(int seat)
    {
        var scene = seat;
        if (m_playersNum == 2)
        {
            if (seat == 1)
            {
                scene = 2;
            }
        }
        else if (m_playersNum == 3)
        {
            if (seat == 2)
            {
                scene = 3;
            }
        }

        return scene;
    }

    public void SetFrontCamera(Camera camera)
    {
        this.easyTouch.mainCam = camera;
    }

    /// <summary>
    /// When any speeds are given, at least four are expected: start, draw, insert and pulldown.
    /// These values divide every animation wait, so they must be non-zero.
    /// </summary>
    public void SetAnimSpeed(params float[] speeds)
    {
        if (speeds.Length > 0)
        {
            this.m_startAnimSpeed = speeds[0];
            this.m_drawAnimSpeed = speeds[1];
            this.m_insertAnimSpeed = speeds[2];
            this.m_pulldownAnimSpeed = speeds[3];
        }
        else
        {
            this.m_startAnimSpeed = 1f;
            this.m_drawAnimSpeed = 1f;
            this.m_insertAnimSpeed = 1f;
            this.m_pulldownAnimSpeed = 1f;
        }
    }

    public void SetDeskText(string roomText, string scoreText)
    {
        this.room.text = roomText;
        this.score.text = scoreText;
    }

    public void SetMaoText(string text)
    {
        this.mao.text = text;
    }

    public string GetMaoText()
    {
        return this.mao.text;
    }

    /// <summary>
    /// The units digit goes on the colour's own TextMesh and the tens digit on its first child.
    /// Example: sec 27 shows 7 and 2. Only two digits are shown.
    /// </summary>
    public void SetCountDown(int isYellow, int sec)
    {
        TextMesh text = null;
        TextMesh close = null;
        if (isYellow == 1)
        {
            text = this.yellowUnits;
            close = this.blueUnits;
        }
        else
        {
            close = this.yellowUnits;
            text = this.blueUnits;
        }

        text.gameObject.SetActive(true);
        close.gameObject.SetActive(false);

        text.text = (sec % 10).ToString();

        text.transform.GetChild(0).GetComponent<TextMesh>().text = (sec / 10).ToString();
    }

    /// <summary>
    /// Clears bookkeeping only; no GameObjects are destroyed. goIds from before the reset no longer
    /// resolve.
    /// </summary>
    public void Reset()
    {
        this.activeTiles.Clear();
        this.dealerIndex = 0;
        this.diceValue = 0;
        this.firstHandTile.Clear();
        this.wallStart = 0;
        this.wallEnd = 0;
    }

    /// <summary>
    /// Wall tiles are only deactivated so they can be reused. Tiles in the discard, hand and door
    /// roots are destroyed.
    /// </summary>
    public void DestroyAllTiles()
    {
        StopAllCoroutines();

        for (var i = 0; i < 4; i++)
        {
            foreach (Transform child in wallRoots[i].transform)
            {
                child.gameObject.SetActive(false);
            }

            foreach (Transform child in discardRoots[i].transform)
            {
                Destroy(child.gameObject);
            }

            foreach (Transform child in handTileRoots[i].transform)
            {
                Destroy(child.gameObject);
            }

            foreach (Transform child in doorRoots[i].transform)
            {
                Destroy(child.gameObject);
            }
        }

        this.point.SetActive(false);
    }

    public void DestroyHand()
    {
        foreach (Transform child in this.handRoot)
        {
            Destroy(child.gameObject);
        }
    }

    /// <summary>
    /// Each hand model is found by the seat number used as its child name, then cached.
    /// </summary>
    public GameObject GetHand(int index)
    {
        if (!this.hands[index])
        {
            this.hands[index] = this.handRoot.FindChild(index.ToString()).gameObject;
        }

        return this.hands[index];
    }

    public GameObject GetDirectionButton(int index)
    {
        return this.directionButtons[index];
    }

    /// <summary>
    /// Textures come in pairs per direction: index direction*2 is normal and the next index is
    /// highlighted. A highlighted call also records that seat as dealer.
    /// </summary>
    public void SetDirectionButton(int index, int direction, bool highlight)
    {
        if (highlight)
        {
            this.dealerIndex = index;
        }

        var texture = this.directionTextures[direction * 2 + (!highlight ? 0 : 1)];
        var mat = this.directionButtons[index].GetComponent<MeshRenderer>().material;
        mat.SetTexture("_MainTex", texture);
    }

    public void PressDirectionButton(int index)
    {
        var anim = this.directionButtons[index].GetComponent<Animator>();
        anim.Play("anniu");
    }

    public void SetActSeat(int index, bool isAct)
    {
        var mat = this.directionButtons[index].GetComponent<MeshRenderer>().material;
        var currentTexture = mat.GetTexture("_MainTex") as Texture2D;

        // The pairing above makes an odd texture index mean highlighted. Stepping by ±1 toggles the
        // state while keeping the direction.
        var textureIndex = Array.IndexOf(directionTextures, currentTexture);
        if ((textureIndex % 2 == 1 && !isAct) || (textureIndex % 2 == 0 && isAct == true))
        {
            textureIndex += !isAct ? -1 : 1;
            var newTexture = this.directionTextures[textureIndex];

            mat.SetTexture("_MainTex", newTexture);
        }

        for (int i = 0, len = directionButtons.Length; i < len; i++)
        {
            var animator = this.directionButtons[i].GetComponent<Animator>();
            if (isAct && index == i)
            {
                animator.Play("mingan");
            }
            else
            {
                animator.Play("idle");
            }
        }
    }

    /// <summary>
    /// id 0 spawns a tile with no value. The returned goId is its index in activeTiles and stays
    /// valid until Reset.
    /// </summary>
    public int SpawnTile(int id)
    {
        GameObject go = null;
        if (id == 0)
        {
            go = this.SpawnAnyTile();
        }
        else
        {
            go = this.SpawnTileById(id);
        }

        this.activeTiles.Add(go);
        return this.activeTiles.Count - 1;
    }

    public void ChangeTile(int goId, int id)
    {
        var go = this.GetActiveGameObject(goId);
        this.ChangeTileGo(go, id);
    }

    public void ChangeTileGo(GameObject old, int id)
    {
        // The tile's name holds its id, and GetTileValue and BlueTiles rely on that. Only the mesh
        // is swapped, so material and colour are kept.
        if (old && old.name != id.ToString())
        {
            var tilePrefab = this.GetTileFromPool(id);
            old.GetComponent<MeshFilter>().mesh = tilePrefab.GetComponent<MeshFilter>().mesh;

            old.name = id.ToString();
        }
    }

    //开始新局, create tablenewgame first
    public void CreateWalls()
    {
        StartCoroutine(this.CreateWallsCoroutine());
    }

    public void RunDice(int i)
    {
        this.diceRoot.GetComponent<Animation>().Play();
    }

    public int GameStartDrawTile(int index, int id)
    {
        //开局抓的牌
        if (this.firstHandTile.Count == 0)
        {
            // There is one list per real seat. The deal animation starts only when every list has
            // 13 tiles.
            for (var i = 0; i < m_playersNum; i++)
            {
                this.firstHandTile.Add(new List<GameObject>());
            }
        }

        var goId = this.SpawnTile(id);
        var go = this.GetActiveGameObject(goId);

        //父物体为手牌
        go.transform.parent = this.GetTileRootTrans(index, (int) TILE_ROOT_TYPE.HAND);

        //自己的牌正面上
        this.TileTransformSetting(goId, index, (int) TILE_ROOT_TYPE.HAND);

        this.firstHandTile[this.SceneToReal(index)].Add(go);

        var over = true;
        for (int i = 0, len = firstHandTile.Count; i < len; i++)
        {
            var first = firstHandTile[i];
            if (first == null || first.Count < HAND_TILE_LENGTH)
            {
                over = false;
                break;
            }
        }

        if (over)
        {
            var i = 0;

            var real = SceneToReal(dealerIndex);
            // Seats animate from the dealer downward, wrapping below 0, each starting 0.2 s after
            // the previous one. Example with 4 players and dealer 1: seats 1, 0, 3, 2.
            for (var j = real; j > real - m_playersNum; j--)
            {
                var seat = j;
                if (seat < 0)
                {
                    seat += m_playersNum;
                }

                StartCoroutine(this.DrawHandTilesAnimation(0.2f * i, RealToScene(seat)));
                i++;
            }
        }

        return goId;
    }

    /// <summary>
    /// Forward removal takes from wallStart and wraps past the last index. Reverse removal takes
    /// from wallEnd. Afterwards, the count of remaining tiles is sent to the scripting layer.
    /// </summary>
    public GameObject RemoveFormWall(int length, bool reverse)
    {
        GameObject ret = null;
        if (reverse)
        {
            var index = 0;
            if (this.wallEnd < 0)
            {
                this.wallEnd = this.wallTiles.Count - 1;
            }

            for (var i = this.wallEnd; i > this.wallEnd - length; i--)
            {
                index = i;
                var changeIndex = index;
                // Within a two-tile stack, the index is flipped (odd to odd-1, even to even+1).
                // When drawing from the end, the top tile is taken before the one under it.
                if (changeIndex % 2 == 1)
                {
                    changeIndex--;
                }
                else
                {
                    changeIndex++;
                }

                if (changeIndex < 0)
                {
                    changeIndex += this.wallTiles.Count;
                }

                ret = this.wallTiles[changeIndex];
                ret.SetActive(false);
            }

            this.wallEnd = index - 1;
        }
        else
        {
            var i = 0;
            for (var index = this.wallStart; index < this.wallStart + length; index++)
            {
                i = index;
                if (i >= this.wallTiles.Count)
                {
                    i -= this.wallTiles.Count;
                }

                // When start and end meet, the last stack may already have lost one tile. If so,
                // the neighbour at i+1 is taken instead.
                if (this.wallStart == this.wallEnd)
                {
                    if (!wallTiles[this.wallStart].activeSelf)
                    {
                        ret = this.wallTiles[i + 1];
                        ret.SetActive(false);
                    }
                    else
                    {
                        ret = this.wallTiles[i];
                        ret.SetActive(false);
                    }
                }
                else
                {
                    ret = this.wallTiles[i];
                    ret.SetActive(false);
                }
            }

            this.wallStart = i + 1;
        }

        // The count is derived from the gap between start and end. Example with 64 tiles: start 30
        // and end 25 give a gap of 5 and a count of 60. A gap of 1 would give 64, which is reported
        // as 0.
        var size = this.wallStart - this.wallEnd;
        if (size < 0)
        {
            size += this.wallLength * 4;
        }

        size = this.wallLength * 4 - size + 1;
        if (size == wallLength * 4)
        {
            size = 0;
        }

        Util.CallMethod(this.name, "UpdateLeftTile", size);

        return ret;
    }

    //从牌堆中直接最后一张牌
    public GameObject LastTileFromWall()
    {
        if (this.wallEnd < 0)
        {
            this.wallEnd = this.wallTiles.Count - 1;
        }

        var index = this.wallEnd;
        if (index % 2 == 1)
        {
            index--;
        }
        else
        {
            index++;
        }

        if (index < 0)
        {
            index += this.wallTiles.Count;
        }

        return this.wallTiles[index];
    }

    public void SetTilePos(int goId, int seat, int rootType, float x, float y, float z)
    {
        var go = this.GetActiveGameObject(goId);
        if (go == null)
        {
            return;
        }

        // rootType 0 only nudges the local hand: a tile rises when y is positive and higher than
        // its current y, and drops back when it is raised and y is negative. Tiles in other roots
        // are put back to y 0.
        if (rootType == 0)
        {
            //手牌
            //后续动作
            var root = go.transform.parent;
            if (root == this.handTileRoots[0].transform)
            {
                var pos = go.transform.localPosition;
                if ((pos.y < y && y > 0) || ((pos.y > 0) && (y < 0)))
                {
                    go.transform.localPosition = go.transform.localPosition + new Vector3(x, y, z);
                }
            }
            else
            {
                go.transform.localPosition = new Vector3(go.transform.localPosition.x, 0, go.transform.localPosition.z);
            }

            return;
        }

        go.transform.parent = this.GetTileRootTrans(seat, rootType);
        TileTransformSetting(goId, seat, rootType);

        if (rootType == (int) TILE_ROOT_TYPE.HAND)
        {
            var pos = go.transform.localPosition;
            pos.x = x;
            pos.y = 0;
            pos.z = z;
            go.transform.localPosition = pos;
            // y == -1 lays the tile face down instead of upright.
            if (y == -1)
            {
                go.transform.localEulerAngles = new Vector3(-90, 0, 0);
            }
            else
            {
                go.transform.localEulerAngles = Vector3.zero;
            }
        }

        // The pointer marker is hidden and moved over the new discard's x and z. It stays hidden
        // until ShowPoint.
        if (rootType == (int) TILE_ROOT_TYPE.DISCARD)
        {
            go.transform.localPosition = new Vector3(x, y, z);
            if (this.point.activeSelf)
            {
                this.point.SetActive(false);
            }

            var pointPos = this.point.transform.position;
            pointPos.x = go.transform.position.x;
            pointPos.z = go.transform.position.z;
            this.point.transform.position = pointPos;
        }

        if (rootType == (int) TILE_ROOT_TYPE.DOOR)
        {
            if (this.point.activeSelf)
            {
                this.point.SetActive(false);
            }

            // y is a code for orientation, not a height: -1 turns the tile sideways, -2 lays it
            // face down, and any other value keeps it face up.
            if (y == -1)
            {
                go.transform.localEulerAngles = new Vector3(-90, -90, 0);
            }
            else if (y == -2)
            {
                go.transform.localEulerAngles = new Vector3(90, 0, 0);
            }
            else
            {
                go.transform.localEulerAngles = new Vector3(-90, -180, 0);
            }

            go.transform.localPosition = new Vector3(x, 0, z);
        }
    }

    public Transform GetTileRootTrans(int seat, int rootType)
    {
        GameObject[] roots = null;
        switch (rootType)
        {
            case (int) TILE_ROOT_TYPE.HAND:
                roots = handTileRoots;
                break;
            case (int) TILE_ROOT_TYPE.DOOR:
                roots = doorRoots;
                break;
            case (int) TILE_ROOT_TYPE.DISCARD:
                roots = discardRoots;
                break;
        }

        if (roots != null && seat < roots.Length)
        {
            return roots[seat].transform;
        }

        return null;
    }

    public void TileTransformSetting(int goId, int seat, int rootType)
    {
        var go = this.GetActiveGameObject(goId);
        // UI tiles are scaled by 800, go on layer 5 and always use the front material.
        if (rootType == (int) TILE_ROOT_TYPE.UI)
        {
            go.transform.localScale = Vector3.one * 800f;
            go.transform.localPosition = Vector3.zero;
            go.transform.localEulerAngles = new Vector3(0, 180, 0);

            PanelManager.SetLayer(go, 5);

            var meshRenderer = go.GetComponent<MeshRenderer>();
            meshRenderer.material = this.frontMaterial;
            return;
        }

        go.transform.localScale = Vector3.one;
        if (rootType == (int) TILE_ROOT_TYPE.HAND)
        {
            go.transform.localEulerAngles = Vector3.zero;
        }
        else
        {
            go.transform.localEulerAngles = new Vector3(-90, 180, 0);
        }

        if (seat == 0)
        {
            if (rootType == (int) TILE_ROOT_TYPE.HAND)
            {
                if (go.layer != 12)
                {
                    PanelManager.SetLayer(go, 12);
                    var meshRenderer = go.GetComponent<MeshRenderer>();
                    meshRenderer.material = this.frontMaterial;

                    var collider = go.AddComponent<BoxCollider>();
                    var size = collider.size;
                    size.y *= 2;
                    collider.size = size;
                }
            }
            else
            {
                if (go.layer == 12)
                {
                    PanelManager.SetLayer(go, 11);

                    Destroy(go.GetComponent<BoxCollider>());

                    var meshRenderer = go.GetComponent<MeshRenderer>();
                    meshRenderer.material = this.backMaterial;
                }
            }
        }
    }

    /// <summary>
    /// A tile's value is parsed from its name. A tile spawned with id 0 keeps its clone name, so it
    /// returns 0 and logs an error.
    /// </summary>
    public int GetTileValue(int goId)
    {
        var go = this.GetActiveGameObject(goId);
        var tileName = go.name;
        var value = 0;
        if (int.TryParse(tileName, out value))
        {
            return value;
        }

        Debug.LogError("位置的麻将牌值: " + tileName);
        return 0;
    }

    public void InsertTile(int seat, int goid, int empty, int insert)
    {
        StartCoroutine(this.InsertTileCoroutine(seat, goid, empty, insert));
    }

    /// <summary>
    /// empty and insert arrive 1-based and are made 0-based first. Hand slot k sits at
    /// x = -k * tileWidth, so a smaller x means a higher slot. Example: with tileWidth 1, slot 3 is
    /// at x = -3.
    /// </summary>
    private IEnumerator InsertTileCoroutine(int seat, int goid, int empty, int insert)
    {
        --empty;
        --insert;
        var root = this.GetTileRootTrans(seat, (int) TILE_ROOT_TYPE.HAND);
        var last = this.GetActiveGameObject(goid).transform;
        if (seat == 0)
        {
            SetUntouchable(true);
            // The insert slot is the last child, so this is a plain draw. Every tile at or past
            // the empty slot (x <= pos.x) moves one width toward slot 0 to close the gap. The
            // drawn tile moves 1.25 widths. Touch stays off until the tweens finish.
            if (insert + 1 == root.childCount)
            {
                //非吃碰杠插牌
                var pos = this.GetHandTilePosition(empty, root.childCount);
                for (int i = 0, len = root.childCount; i < len; i++)
                {
                    var tile = root.GetChild(i);
                    if (tile == last)
                    {
                        TweenPosition.Begin(last.gameObject, 0.3f / m_insertAnimSpeed,
                            new Vector3(last.localPosition.x + this.tileWidth * 1.25f, last.localPosition.y, last.localPosition.z));
                    }
                    else if (tile.localPosition.x < pos.x || Mathf.Abs(tile.localPosition.x - pos.x) < 0.01)
                    {
                        TweenPosition.Begin(tile.gameObject, 0.3f / m_insertAnimSpeed,
                            new Vector3(tile.localPosition.x + this.tileWidth, tile.localPosition.y, tile.localPosition.z));
                    }
                }

                yield return new WaitForSeconds(0.35f / m_insertAnimSpeed);

                SetUntouchable(false);
            }
            else
            {
                //吃碰杠插牌
                var emptyPos = this.GetHandTilePosition(empty, root.childCount);
                var insertPos = this.GetHandTilePosition(insert, root.childCount);

                //旋转90度，移动到最上面
                var tr = UITweener.Begin<TweenRotation>(last.gameObject, 0.3f / m_insertAnimSpeed);
                tr.to = new Vector3(0, 0, 45);
                tr.from = Vector3.zero;
                TweenPosition.Begin(last.gameObject, 0.3f / m_insertAnimSpeed, new Vector3(last.localPosition.x, this.tileLength, 0f));
                yield return new WaitForSeconds(0.35f / m_insertAnimSpeed);

                //左右滑动
                TweenPosition.Begin(last.gameObject, 0.3f / m_insertAnimSpeed,
                    new Vector3(insertPos.x, this.tileLength, 0));
                yield return new WaitForSeconds(0.35f / m_insertAnimSpeed);

                //中间滑动
                if (empty != insert)
                {
                    // dirc is -1 when the gap is at a higher slot than the target, because a
                    // higher slot has a smaller x.
                    var dirc = empty >= insert ? -1 : 1;
                    for (int i = 0, len = root.childCount; i < len; i++)
                    {
                        var tile = root.GetChild(i);
                        if (tile == last)
                        {
                            continue;
                        }

                        if ((tile.localPosition.x > insertPos.x && tile.localPosition.x < emptyPos.x) ||
                            (tile.localPosition.x < insertPos.x && tile.localPosition.x > emptyPos.x) ||
                            Mathf.Abs(tile.localPosition.x - insertPos.x) < 0.01f)
                        {
                            TweenPosition.Begin(tile.gameObject, 0.3f / m_insertAnimSpeed,
                                new Vector3(tile.localPosition.x + dirc * this.tileWidth, tile.localPosition.y, tile.localPosition.z));
                        }
                    }
                }

                //复原
                tr.PlayReverse();
                TweenPosition.Begin(last.gameObject, 0.3f / m_insertAnimSpeed, new Vector3(insertPos.x, 0, 0));
                yield return new WaitForSeconds(0.35f / m_insertAnimSpeed);
                SetUntouchable(false);
            }
        }
        else
        {
            // For other seats, the hand model is moved onto the tile and carries it in its
            // "majiang" bone. It then travels the slot distance along that seat's own axis: +z for
            // seat 1, -x for seat 2, -z for seat 3. Afterwards the tile is re-parented to its hand
            // root at the insert position.
            var emptyPos = this.GetHandTilePosition(empty, root.childCount);
            var insertPos = this.GetHandTilePosition(insert, root.childCount);

            var handGo = this.GetHand(seat);
            handGo.transform.position = last.transform.position;

            var tileRoot = handGo.transform.GetChild(0).Find("majiang");
            if (!tileRoot)
            {
                // For hand models whose "majiang" node is not a direct child, the bone path is
                // searched.
                tileRoot = handGo.transform.GetChild(0).GetChild(0).GetChild(0).Find("Bone__Finger21/Bone__Finger22/Bone__Finger23/majiang");
            }

            var handAnim = handGo.transform.GetComponentInChildren<Animation>(true);
            handAnim["Animation05"].speed = m_insertAnimSpeed;
            handAnim.Play("Animation05");
            yield return new WaitForSeconds(0.4f / m_insertAnimSpeed);

            var distance = last.transform.localPosition.x - insertPos.x;
            var endPos = handGo.transform.localPosition;
            if (seat == 1)
            {
                endPos.z += distance;
            }
            else if (seat == 2)
            {
                endPos.x -= distance;
            }
            else if (seat == 3)
            {
                endPos.z -= distance;
            }

            last.transform.parent = tileRoot;
            last.transform.localPosition = Vector3.zero;
            last.transform.localEulerAngles = Vector3.zero;
            TweenPosition.Begin(handGo, 0.5f / m_insertAnimSpeed, endPos);
            yield return new WaitForSeconds(0.4f / m_insertAnimSpeed);

            if (empty != insert)
            {
                var dirc = empty >= insert ? -1 : 1;
                for (int i = 0, len = root.childCount; i < len; i++)
                {
                    var tile = root.GetChild(i);
                    if (tile == last)
                    {
                        continue;
                    }

                    if ((tile.localPosition.x > insertPos.x && tile.localPosition.x < emptyPos.x) ||
                        (tile.localPosition.x < insertPos.x && tile.localPosition.x > emptyPos.x) ||
                        Mathf.Abs(tile.localPosition.x - insertPos.x) < 0.01)
                    {
                        TweenPosition.Begin(tile.gameObject, 0.3f / m_insertAnimSpeed,
                            new Vector3(tile.localPosition.x + dirc * this.tileWidth, tile.localPosition.y, tile.localPosition.z));
                    }
                }
            }

            yield return new WaitForSeconds(0.2f / m_insertAnimSpeed);

            last.transform.parent = root;
            last.transform.localPosition = insertPos;
            var tr = last.GetComponent<TweenRotation>();
            // The rotation is reset only when no rotation tween is running, so a tween still in
            // progress is not cut short.
            if (!tr || !tr.enabled)
            {
                last.transform.localEulerAngles = Vector3.zero;
            }
        }
    }

    public void SetDiceValue(int value)
    {
        this.diceValue = value;
    }

    public void SetPlayersNum(int num)
    {
        m_playersNum = num;
    }

    public void SetDice(int i)
    {
        this.SetDiceNumber(this.diceB, i);
    }

    public void Set2ndDice(int i)
    {
        this.SetDiceNumber(this.diceA, i);
    }

    public void ChangeTileTexture(int i)
    {
        this.frontMaterial.SetTexture("_MainTex", this.tileTextures[i]);
        this.backMaterial.SetTexture("_MainTex", this.tileTextures[i]);
    }

    /// <summary>
    /// Covers seats 1 to 3 only; the local hand is left as it is.
    /// </summary>
    public void PullDown()
    {
        for (var i = 1; i <= 3; i++)
        {
            foreach (Transform child in this.handTileRoots[i].transform)
            {
                StartCoroutine(this.PullDownAnimation(child.gameObject));
            }
        }
    }

    private IEnumerator PullDownAnimation(GameObject go)
    {
        yield return new WaitForSeconds(0.4f / this.m_pulldownAnimSpeed);

        var pos = go.transform.localPosition;
        pos.y = 0;
        pos.z = 0;
        go.transform.localPosition = pos;
        TweenPosition.Begin(go, 0.16f / this.m_pulldownAnimSpeed,
            new Vector3(pos.x, pos.y, pos.z + (this.tileLength - this.tileHeigth) * 0.8f));
        yield return new WaitForSeconds(0.166f / this.m_pulldownAnimSpeed);

        pos = go.transform.localPosition;
        TweenPosition.Begin(go, 0.3f / this.m_pulldownAnimSpeed, new Vector3(pos.x, pos.y - (this.tileLength - this.tileHeigth) / 2, pos.z));

        go.transform.localEulerAngles = Vector3.zero;
        var tr = UITweener.Begin<TweenRotation>(go, 0.3f / this.m_pulldownAnimSpeed);
        tr.from = Vector3.zero;
        tr.to = new Vector3(-90, 0, 0);
    }

    /// <summary>
    /// Matches discard and door tiles by name, which is the tile id, so every copy of that value is
    /// coloured.
    /// </summary>
    public void BlueTiles(int value, bool blue)
    {
        Action<GameObject> blueFunc = (go) =>
        {
            if (go != null)
            {
                var color = !blue ? DEFAULT_COLOR : BLUE_COLOR;
                this.SetHandTileColor(go, color);
            }
        };

        for (var j = 0; j < 4; j++)
        {
            foreach (Transform child in this.discardRoots[j].transform)
            {
                if (child.name == value.ToString())
                {
                    blueFunc(child.gameObject);
                }
            }

            foreach (Transform child in this.doorRoots[j].transform)
            {
                if (child.name == value.ToString())
                {
                    blueFunc(child.gameObject);
                }
            }
        }
    }

    public void DarkHandTile(int goid, bool dark)
    {
        var go = this.GetActiveGameObject(goid);
        if (go)
        {
            var color = !dark ? DEFAULT_HAND_COLOR : DARK_HAND_COLOR;
            this.SetHandTileColor(go, color);
        }
    }

    public void YellowTile(int goid)
    {
        var go = this.GetActiveGameObject(goid);
        this.SetHandTileColor(go, YELLOW_COLOR);
    }

    public void ShowPoint()
    {
        this.point.SetActive(true);
    }

    public void DrawDropTile(int goid)
    {
        var go = this.GetActiveGameObject(goid);
        if (go != null)
        {
            var rotation = UITweener.Begin<TweenRotation>(go, 0.3f / m_drawAnimSpeed);
            rotation.from = new Vector3(0, 20, -20);
            rotation.to = Vector3.zero;
            rotation.method = UITweener.Method.EaseIn;

            var position = UITweener.Begin<TweenPosition>(go, 0.3f / m_drawAnimSpeed);
            position.to = go.transform.localPosition;
            // The tile drops into place from y 0.1 while untwisting.
            position.from = new Vector3(position.to.x, 0.1f, position.to.z);
            position.method = UITweener.Method.EaseIn;
        }
    }

    public void SetUntouchable(bool unable)
    {
        this.easyTouch.enabled = !unable;
    }

    public void ClearDrag()
    {
        this.curTouchGo = null;
        if (this.dragGo)
        {
            Destroy(this.dragGo);
        }
    }

    private void OnEnable()
    {
        EasyTouch.On_TouchStart += this.OnTouchStart;
        EasyTouch.On_TouchUp += this.OnTouchUp;
        EasyTouch.On_Drag += this.OnDrag;
    }

    private void OnDisable()
    {
        EasyTouch.On_TouchStart -= this.OnTouchStart;
        EasyTouch.On_TouchUp -= this.OnTouchUp;
        EasyTouch.On_Drag -= this.OnDrag;
        if (this.dragGo)
        {
            Destroy(this.dragGo);
        }
    }

    private void OnDestroy()
    {
        EasyTouch.On_TouchStart -= this.OnTouchStart;
        EasyTouch.On_TouchUp -= this.OnTouchUp;
        EasyTouch.On_Drag -= this.OnDrag;
        if (this.dragGo)
        {
            Destroy(this.dragGo);
        }
    }

    private void OnTouchStart(Gesture gesture)
    {
        if (gesture.fingerIndex != 0)
        {
            return;
        }

        this.dragDuration = 0;
        this.curTouchGo = null;
        this.isDrag = false;

        // A touch that hits anything under the UI camera is left to the UI and does not pick a
        // tile.
        var ray = this.uiCamera.ScreenPointToRay(Input.mousePosition);
        RaycastHit hit;
        if (Physics.Raycast(ray, out hit))
        {
            return;
        }

        if (gesture.pickObject)
        {
            this.curTouchGo = gesture.pickObject;
            this.startPos = Input.mousePosition.y;
        }
        else
        {
            Util.CallMethod(this.name, "OnDeskClicked");
        }
    }

    private void OnTouchUp(Gesture gesture)
    {
        if (gesture.fingerIndex != 0)
        {
            return;
        }

        var pos = Vector3.zero;
        if (this.dragGo)
        {
            pos = this.dragGo.transform.position;
            this.dragGo.SetActive(false);
            Destroy(this.dragGo);
        }

        if (this.curTouchGo)
        {
            if (this.isDrag)
            {
                // A throw happens when the tile is released above dragShowDis, or when the drag
                // lasted less than dragTime. The drag time is the sum of frame deltas over drag
                // events.
                if (Input.mousePosition.y > this.dragShowDis || this.dragDuration < this.dragTime)
                {
                    Util.CallMethod(this.name, "OnThrowTile", this.activeTiles.IndexOf(this.curTouchGo), int.Parse(this.curTouchGo.name), pos);
                }
            }
            else
            {
                var ray = this.easyTouch.mainCam.ScreenPointToRay(Input.mousePosition);
                RaycastHit hit;
                if (Physics.Raycast(ray, out hit))
                {
                    Util.CallMethod(this.name, "OnTileSelected", this.activeTiles.IndexOf(this.curTouchGo), int.Parse(this.curTouchGo.name));
                }
            }
        }
    }

    private void OnDrag(Gesture gesture)
    {
        if (gesture.fingerIndex != 0)
        {
            return;
        }

        this.dragDuration += this.dtTime;
        if (this.curTouchGo)
        {
            if (!this.isDrag)
            {
                this.isDrag = true;
                Util.CallMethod(this.name, "OnTileSelectedByDrag", this.activeTiles.IndexOf(this.curTouchGo),
                    int.Parse(this.curTouchGo.name));
            }

            if (!this.dragGo)
            {
                this.dragGo = Instantiate(this.curTouchGo, this.curTouchGo.transform.position, this.curTouchGo.transform.rotation) as GameObject;

                var scale = dragGo.transform.localScale;
                dragGo.transform.localScale = new Vector3(scale.x * this.dragSize, scale.y * this.dragSize, scale.z * this.dragSize);
            }

            var position = this.easyTouch.mainCam.ScreenToWorldPoint(Input.mousePosition);
            // The drag copy is offset vertically by dragDeviation and placed at z = -1. It shows
            // only above dragShowDis.
            dragGo.transform.position = new Vector3(position.x, position.y + this.dragDeviation, -1);

            if (Input.mousePosition.y > this.dragShowDis)
            {
                dragGo.SetActive(true);
            }
            else
            {
                dragGo.SetActive(false);
            }
        }
    }

    /// <summary>
    /// A Fisher–Yates shuffle. Random.Range with ints excludes the maximum, so n + 1 lets k equal
    /// n.
    /// </summary>
    public static void Shuffle<T>(IList<T> list)
    {
        var n = list.Count;
        while (n > 1)
        {
            n--;
            var k = UnityEngine.Random.Range(0, n + 1);
            var temp = list[k];
            list[k] = list[n];
            list[n] = temp;
        }
    }

    /// <summary>
    /// Takes comma-separated integers. An empty or non-numeric entry makes int.Parse throw.
    /// </summary>
    public static int[] StringToIntArray(string str)
    {
        var strArray = str.Split(new char[] {','});
        return Array.ConvertAll<string, int>(strArray, delegate(string x) { return int.Parse(x); });
    }

    private void OnGUI()
    {
        if (DebugConsole.Instance.enabled)
        {
            if (GUI.Button(new Rect(Screen.width / 2 - 20, 20, 40, 20), "助手"))
            {
                this.show = !this.show;
                this.style = new GUIStyle();
                this.style.fontSize = 10;
            }

            if (this.show)
            {
                this._windowRect = new Rect(0, 0, Screen.width / 2, Screen.height / 2);
                this._windowRect = GUI.Window(-1, this._windowRect, this.MainWindow, "法库麻将助手");
                GUI.BringWindowToFront(-1);
            }
        }

        // Keypad plus and minus change Time.timeScale by 1, and keypad 0 restores it.
        if (Input.GetKeyUp(KeyCode.KeypadPlus))
        {
            Time.timeScale++;
        }

        if (Input.GetKeyUp(KeyCode.KeypadMinus))
        {
            Time.timeScale--;
        }

        if (Input.GetKeyUp(KeyCode.Keypad0))
        {
            Time.timeScale = 1;
        }
    }

    private void MainWindow(int i)
    {
        GUILayout.BeginHorizontal();
        GUILayout.FlexibleSpace();
        GUILayout.BeginVertical();

        if (GUILayout.Button("房间", GUILayout.Width(Screen.width / 10), GUILayout.Height(Screen.height / 15)))
        {
            Util.CallMethod(this.name, "SimRoominfo");
        }

        if (GUILayout.Button("桌面", GUILayout.Width(Screen.width / 10), GUILayout.Height(Screen.height / 15)))
        {
            Util.CallMethod(this.name, "SimDeskinfo");
        }

        if (GUILayout.Button("开局", GUILayout.Width(Screen.width / 10), GUILayout.Height(Screen.height / 15)))
        {
            Util.CallMethod(this.name, "SimGameStart");
        }

        GUILayout.BeginHorizontal();
        GUILayout.Label("seat");
        this.seat = GUILayout.TextField(this.seat, GUILayout.Width(Screen.width / 10), GUILayout.Height(Screen.height / 15));
        GUILayout.Label("tile");
        this.tile = GUILayout.TextField(this.tile, GUILayout.Width(Screen.width / 10), GUILayout.Height(Screen.height / 15));
        GUILayout.EndHorizontal();

        GUILayout.BeginHorizontal();
        this.give_up = GUILayout.Toggle(this.give_up, "放弃");
        this.chow = GUILayout.Toggle(this.chow, "吃");
        this.pong = GUILayout.Toggle(this.pong, "碰");
        this.kong = GUILayout.Toggle(this.kong, "杠");
        GUILayout.EndHorizontal();

        GUILayout.BeginHorizontal();
        this.win = GUILayout.Toggle(this.win, "胡");
        this.additive_kong = GUILayout.Toggle(this.additive_kong, "过杠");
        this.concealed_kong = GUILayout.Toggle(this.concealed_kong, "暗杠");
        this.wind_kong = GUILayout.Toggle(this.wind_kong, "风杠");
        GUILayout.EndHorizontal();

        GUILayout.BeginHorizontal();
        this.zfb_kong = GUILayout.Toggle(this.zfb_kong, "中发白杠");
        this.ready_hand = GUILayout.Toggle(this.ready_hand, "听");
        this.show_egg = GUILayout.Toggle(this.show_egg, "过蛋");
        GUILayout.EndHorizontal();

        GUILayout.EndVertical();

        GUILayout.FlexibleSpace();
        
        GUILayout.BeginVertical();
        if (GUILayout.Button("我抓", GUILayout.Width(Screen.width / 10), GUILayout.Height(Screen.height / 15)))
        {
            Util.CallMethod(this.name, "SimDraw", int.Parse(this.tile));
        }

        if (GUILayout.Button("别人抓", GUILayout.Width(Screen.width / 10), GUILayout.Height(Screen.height / 15)))
        {
            Util.CallMethod(this.name, "SimWait", int.Parse(this.seat));
        }

        if (GUILayout.Button("别人打", GUILayout.Width(Screen.width / 10), GUILayout.Height(Screen.height / 15)))
        {
            Util.CallMethod(this.name, "SimDiscard", int.Parse(this.seat), int.Parse(this.tile));
        }

        if (GUILayout.Button("别人打触发", GUILayout.Width(Screen.width / 10), GUILayout.Height(Screen.height / 15)))
        {
            Util.CallMethod(this.name, "SimActionAfterDiscard", int.Parse(this.tile));
        }

        if (GUILayout.Button("动作", GUILayout.Width(Screen.width / 10), GUILayout.Height(Screen.height / 15)))
        {
            Util.CallMethod(this.name, "SimAction", int.Parse(this.seat), int.Parse(this.tile), this.chow, this.pong, this.kong, this.additive_kong, this.concealed_kong, this.wind_kong, this.zfb_kong);
        }

        if (GUILayout.Button("我动完触发", GUILayout.Width(Screen.width / 10), GUILayout.Height(Screen.height / 15)))
        {
            Util.CallMethod(this.name, "SimActionAfterAction");
        }
        GUILayout.EndVertical();
        
        GUILayout.FlexibleSpace();

        GUILayout.BeginVertical();
        if (GUILayout.Button("游戏结束", GUILayout.Width(Screen.width / 10), GUILayout.Height(Screen.height / 15)))
        {
            Util.CallMethod(this.name, "SimGameEnd", this.seat);
        }

        if (GUILayout.Button("流局", GUILayout.Width(Screen.width / 10), GUILayout.Height(Screen.height / 15)))
        {
            Util.CallMethod(this.name, "SimGameDraw");
        }

        if (GUILayout.Button("分张", GUILayout.Width(Screen.width / 10), GUILayout.Height(Screen.height / 15)))
        {
            Util.CallMethod(this.name, "SimLastDraw");
        }

        if (GUILayout.Button("重连", GUILayout.Width(Screen.width / 10), GUILayout.Height(Screen.height / 15)))
        {
            Util.CallMethod(this.name, "SimReconnect");
        }

        if (GUILayout.Button("超时", GUILayout.Width(Screen.width / 10), GUILayout.Height(Screen.height / 15)))
        {
            Util.CallMethod(this.name, "SimTimeout");
        }

        if (GUILayout.Button("test", GUILayout.Width(Screen.width / 10), GUILayout.Height(Screen.height / 15)))
        {
            Util.CallMethod(this.name, "Test", seat, tile);
            var voice= AppFacade.Instance.GetManager<VoiceManager>("VoiceManager");
            int freq;
            if (int.TryParse(seat, out freq))
            {
                voice.SetMicroPhoneFreq(freq);
            }
        }
        GUILayout.EndVertical();

        GUILayout.FlexibleSpace();
        
        GUILayout.EndHorizontal();
    }
}
