using System.IO;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.Tools;
using Assets.Scripts.UI.Component;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
    // The game's own classes on the stand-in engine: its player loop, typed clicks and placeholder prefabs.
    public class EngineTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so this reset runs before each one.
        /// </summary>
        public EngineTests()
        {
            StandInPlayer.BeginScene("test");
            Time.timeScale = 1f;
        }

        [Fact]
        public void InvokeToolWaitsRealTimeEvenWhilePaused()
        {
            GameMaster host = new GameObject("host").AddComponent<GameMaster>();
            bool ran = false;
            int repeats = 0;
            // A time scale of 0 stops scaled time; the timers below are expected to count real
            // time anyway.
            Time.timeScale = 0f;
            InvokeTool.Invoke(host, () => ran = true, 1f);
            var repeat = InvokeTool.InvokeRepeat(host, () => repeats++, 1f, 2f);

            StandInPlayer.RunSeconds(0.9f);
            Assert.False(ran);
            StandInPlayer.RunSeconds(0.2f);
            Assert.True(ran);
            // By 3.2 s of real time the repeat has run twice, which fits a first call at 1 s and a
            // next call at 3 s.
            StandInPlayer.RunSeconds(2.1f);
            Assert.Equal(2, repeats);

            InvokeTool.StopRepeat(host, repeat);
            StandInPlayer.RunSeconds(5f);
            Assert.Equal(2, repeats);
        }

        [Fact]
        public void DoubleClickFiresOnTwoQuickTypedClicksOnly()
        {
            GameObject root = new GameObject("Canvas");
            GameObject button = new GameObject("Star");
            button.transform.SetParent(root.transform);
            DoubleClick doubleClick = button.AddComponent<DoubleClick>();
            int fired = 0;
            doubleClick.callBack = () => fired++;

            StandInPlayer.Execute("wait 1");
            StandInPlayer.Execute("click Canvas/Star");
            StandInPlayer.Execute("wait 0.5");
            StandInPlayer.Execute("click Canvas/Star");
            // Clicks 0.5 s apart are too slow to count as a double click.
            Assert.Equal(0, fired);
            StandInPlayer.Execute("frames 2");
            // Two frames after the previous click counts as quick, and this third click pairs with
            // the second one; Execute reports success as "clicked" followed by the path.
            Assert.Equal("clicked Canvas/Star", StandInPlayer.Execute("click Canvas/Star"));
            Assert.Equal(1, fired);

            button.SetActive(false);
            Assert.Equal("Canvas/Star is not active", StandInPlayer.Execute("click Canvas/Star"));
        }

        [Fact]
        public void StarProgressFromAPlaceholderPrefabFillsItsGrid()
        {
            AssetBundle bundle = AssetBundle.LoadFromFile(Path.Combine(System.AppContext.BaseDirectory, "Data", "stars.unity3d"));
            GameObject prefab = bundle.LoadAsset<GameObject>("StarProgress");
            StarProgress bar = Object.Instantiate(prefab).GetComponent<StarProgress>();
            // Unload(false) drops the bundle but keeps the instance already made from it.
            bundle.Unload(false);

            bar.LoadStars(3, 2);
            // The checks wait one frame after each LoadStars.
            StandInPlayer.RunFrames(1);

            Assert.Equal(3, bar.starSpace.childCount);
            Assert.Equal(new[] { true, true, false }, System.Array.ConvertAll(bar._lstStarSlots.ToArray(), s => s.slotTag.activeSelf));
            // Each slot is a clone of the template slot, and the template itself stays hidden.
            Assert.NotSame(bar.starSlot.slotTag, bar._lstStarSlots[0].slotTag);
            Assert.False(bar.starSlot.gameObject.activeSelf);
            GridLayoutGroup grid = bar.starSpace.GetComponent<GridLayoutGroup>();
            // The background spans three cells, two gaps and addLength; with cells 100 wide and no
            // spacing, it would be 300 plus addLength.
            Assert.Equal(grid.cellSize.x * 3 + grid.spacing.x * 2 + bar.addLength, bar.bkImage.rectTransform.sizeDelta.x);

            bar.LoadStars(2, 0);
            StandInPlayer.RunFrames(1);
            // After a frame, the three old slots have given way to two, and none of them shows its
            // tag.
            Assert.Equal(2, bar.starSpace.childCount);
            Assert.All(bar._lstStarSlots, s => Assert.False(s.slotTag.activeSelf));
        }

        [Fact]
        public void GameMasterWakesOnceAndOutlivesASceneLoad()
        {
            GameObject master = new GameObject("GameMaster");
            // The object is inactive when the component is added, so GameMaster has not woken yet
            // and Instance cannot point to it.
            master.SetActive(false);
            master.AddComponent<GameMaster>();
            GameObject other = new GameObject("SceneThing");
            Assert.True(GameMaster.Instance == null || GameMaster.Instance.gameObject != master);

            master.SetActive(true);
            Assert.Same(master, GameMaster.Instance.gameObject);
            SceneManager.LoadScene("main_blank");
            StandInPlayer.RunFrames(1);

            Assert.True(master != null);
            // Unity's Object equality treats a destroyed object as null, so this shows the scene
            // load destroyed the other object while the master survived.
            Assert.True(other == null);
            Assert.Equal("main_blank", SceneManager.GetActiveScene().name);
        }
    }
}
