/*
 * Opens screens through the UIManager returned by TestSetup.StartUI and inspects the resulting
 * objects by their paths in the hierarchy. Dispose removes persistent data after every test, so
 * nothing saved by one test is seen by the next.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.UI;
using Assets.Scripts.UI.Component;
using Assets.Scripts.UI.Data;
using Assets.Scripts.UI.Enum;
using Assets.Scripts.UI.Viewer.SpecialGuest;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // Screens opened through UIManager: its queue, PoolManager's resource table and placeholder prefabs.
    public class ScreenTests : IDisposable
    {
        public void Dispose()
        {
            TestSetup.RemovePersistentData();
        }

        [Fact]
        public void ShowUIOpensAScreenOnceUnderItsLayerAndCallsBackWithItsViewer()
        {
            UIManager ui = TestSetup.StartUI();
            List<UIOpenResult> opened = new List<UIOpenResult>();
            int again = 0;

            // The second request for the same panel is made before the first has opened; its
            // callback must never run.
            ui.ShowUI(PanelViewName.SpecialGuestPanel, opened.Add);
            ui.ShowUI(PanelViewName.SpecialGuestPanel, r => again++);
            StandInPlayer.RunFrames(5);

            UIOpenResult result = Assert.Single(opened);
            Assert.Equal(EnumOpenResult.Success, result.Result);
            SpecialGuestPanel panel = Assert.IsType<SpecialGuestPanel>(result.BaseView);
            // The panel is placed under the Rookie layer's canvas as specialGuestPanel, and that
            // canvas holds only this one child.
            Assert.Same(panel.gameObject, StandInPlayer.FindPath("UIManager/Canvas_Rookie/specialGuestPanel"));
            Assert.Equal(1, ui.mCanvasRoot[EnumUILayer.Rookie].childCount);
            Assert.Equal(0, again);
            Assert.Empty(StandInPlayer.Exceptions);
        }

        [Fact]
        public void ASecondMessageBoxWaitsUntilTheFirstIsClosed()
        {
            UIManager ui = TestSetup.StartUI();
            // The language rows supply the confirm and cancel labels the message box needs.
            Class_language.Data = new Dictionary<string, Class_language>
            {
                ["common_confirm"] = new Class_language { ID = "common_confirm", English = "OK", Chinese = "确定" },
                ["common_cancel"] = new Class_language { ID = "common_cancel", English = "Cancel", Chinese = "取消" },
            };
            int confirmed = 0;
            ui.ShowMessageBox(false, true, "first", () => confirmed++);
            StandInPlayer.RunFrames(5);
            // The second box is requested while the first is still open, so the first text stays
            // shown.
            ui.ShowMessageBox(false, true, "second");
            StandInPlayer.RunFrames(5);
            Assert.Equal("first", ShownMessage());

            // Execute clicks the confirm button by path and returns a line confirming the click.
            Assert.Equal("clicked UIManager/Canvas_Tip/MessageBoxPanel/confirmBtn", StandInPlayer.Execute("click UIManager/Canvas_Tip/MessageBoxPanel/confirmBtn"));
            StandInPlayer.RunFrames(5);

            Assert.Equal(1, confirmed);
            Assert.Equal("second", ShownMessage());
            // After the first box closes, the second takes its place: the Tip layer still holds a
            // single child.
            Assert.Equal(1, ui.mCanvasRoot[EnumUILayer.Tip].childCount);
            Assert.Empty(StandInPlayer.Exceptions);
        }

        private static string ShownMessage()
        {
            // Reads the text of whichever message box currently sits at the Tip path.
            return StandInPlayer.FindPath("UIManager/Canvas_Tip/MessageBoxPanel").GetComponent<MessageBoxPanel>().messageText.text;
        }
    }
}
