using System;
using System.Linq;
using Assets.Scripts.FrameWork.Managers.UserData;
using GameServer;
using LorroVo.Network.Proto;
using UnityEngine;
using Xunit;
using static Game.Tests.LoginJobTests;

namespace Game.Tests
{
    // The 2D restaurant's jobs (issue 19) from the program's start: a returning guest's hall, the
    // main screen's decoration button into the Scene2D scene of shop 1, then typed clicks on the
    // shop's screens (placeholders shopInterFace, Scene2DBuildingPanel, ShopChangeSkin...).
    public class RestaurantJobTests
    {
        private const string Base = "UIManager/Canvas_Base/";
        private const string Shop = Base + "shopInterFace/";
        private const string Build = Base + "Scene2DBuildingPanel/";
        private const string Skin = Base + "ShopChangeSkin/MainBox/";
        private const string Objects = "SceneRoot/ObjectRoot/";

        // The shop with only its starting floor: buying the table with too few vouchers is refused;
        // with enough it is placed and its skins offered: the blue one bought, shown and kept.
        [Fact]
        public void OpeningTheShopShowsItsObjectsAndBuyingABuildingThenItsSkinPlacesThem()
        {
            Run(() =>
            {
                Player p = InShop(0, 0);
                Assert.True(Active(Objects + "s1_floor"), Seen());
                Assert.False(Active(Objects + "s1_table"));
                Click(Shop + "decorationBtn");
                string buy = Build + "scrollView/content/0/box/BuyButton";
                Assert.True(StandInPlayer.RunUntil(() => Active(buy), 10f), "no building list" + Seen());
                Assert.Equal("100", Text(buy + "/Num"));
                Click(buy);
                Assert.True(StandInPlayer.RunUntil(() => RollWord(LanguageText("ERROR_ITEM_NOT_ENOUGH")), 5f), "no refusal" + Seen());
                Assert.DoesNotContain(p.Shops[1].buildings, b => b.tid == 1101);

                p.Items[9] = 150;
                Click(buy);
                Assert.True(StandInPlayer.RunUntil(() => Active(Skin + "Content/1102/buyButton") && Active(Objects + "s1_table"), 10f), "no skins" + Seen());
                Assert.Contains(p.Shops[1].buildings, b => b.tid == 1101);
                Assert.Equal(50, p.Count(9));

                Click(Skin + "Content/1102/buyButton");
                Assert.True(StandInPlayer.RunUntil(() => p.Shops[1].skinList.Contains(1102), 5f), "skin not bought" + Seen());
                Assert.Equal(0, p.Count(9));
                Click(Skin + "Content/1102/button");
                Assert.True(Active(Objects + "s1_table_blue"), Seen());
                Click(Skin + "ConfirmButton");
                Assert.True(StandInPlayer.RunUntil(() => p.Shops[1].buildings.Single(b => b.tid == 1101).skinId == 1102 && Active(Shop + "decorationBtn"), 10f), "skin not kept" + Seen());
            });
        }

        // The returning guest's shop 1 set to a fresh one (its floor only) with the given vouchers
        // and nails, the game started again with it, and the shop scene opened from the hall.
        internal static Player InShop(int vouchers, int nails)
        {
            ReturningGuest();
            Account account;
            TestSetup.StartServer().Accounts.CheckToken(CacheUserData.Account, CacheUserData.Token, out account);
            Player p = account.Player;
            ShopInfo shop = p.Shops[1];
            shop.level = 1;
            shop.buildings.RemoveAll(b => b.tid != 1001);
            shop.skinList.Clear();
            shop.orderList.Clear();
            shop.profitInfo.takeProfitTime = Accounts.Now;
            p.Items[9] = vouchers;
            p.Items[7] = nails;
            p.Items[8] = nails;
            Assert.True(ReadyAfter(() => Start(false)), "no restart" + Seen());
            string decorate = Base + "mainInterFace/decorationBtn";
            Assert.True(StandInPlayer.RunUntil(() => Active(decorate), 30f), "no hall" + Seen());
            StandInPlayer.RunSeconds(2f);
            Click(decorate);
            Assert.True(StandInPlayer.RunUntil(() => Active(Shop + "decorationBtn") && Active(Objects + "s1_floor"), 20f), "no shop" + Seen());
            // The shop's screen fades in before its buttons answer.
            StandInPlayer.RunSeconds(2f);
            return p;
        }

        internal static bool RollWord(string text)
        {
            return StandInPlayer.FindPath("UIManager").GetComponentsInChildren<UnityEngine.UI.Text>().Any(t => t.text == text);
        }
    }
}
