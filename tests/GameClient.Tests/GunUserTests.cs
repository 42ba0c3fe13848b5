/*
 * Checks the seat's user panel against the main role's properties. It covers name, coin, diamond,
 * coin icon, VIP level and background style. It checks that a shot is charged at once while
 * GoldDiff is held back from the display, with "0" and the bankruptcy marker once nothing is left.
 * It also checks the info pop-up for another player and, at an arena table, the arena coin and
 * score in place of gold and diamond.
 */
using System;
using GameClient.Tests;
using NorvaBex.GameClient.Fish;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Issue 11: the seat's user panel (GunUserBehaviour) from the players' and table's properties at the stand-in game server.
[Collection("server")]
public sealed class GunUserTests : IDisposable
{
    public GunUserTests(ServerFixture servers)
    {
        GunWorld.Server = servers.Main;
    }

    public void Dispose()
    {
        GunWorld.Close();
    }

    static bool Shown(GunUserBehaviour user, string path)
    {
        return user.transform.Find(path).gameObject.activeSelf;
    }

    [Fact]
    public void UserPanel_ShowsThePlayer_FollowsChanges_ChargesShots_PopsUpOtherPlayers()
    {
        GunBehaviour gun = GunWorld.Build(GunWorld.Server);
        GunUserBehaviour user = gun.gunUserInfo;
        NetObject me = GunWorld.Me;
        Assert.Equal(me.GetString("Name"), user.roleName.text);
        Assert.StartsWith("游客", user.roleName.text);
        Assert.Equal(me.GetLong("Gold").ToString("###,###"), user.userGold.text);
        Assert.Equal("100", user.userDiamond.text);
        Assert.Equal("Assets/Art/ZZTextures/icon/icon_hall_jb.png", user.goldIcon.sprite.name);
        // At a normal table the diamond icon shows, the score text is hidden, and VIP stays hidden
        // until a VipLevel is pushed.
        Assert.True(user.diamondIcon.activeSelf && !user.scoreText.activeSelf && !Shown(user, "VIP"));
        Assert.True(Shown(user, "Bg1") && !Shown(user, "Bg2"));
        Assert.False(gun.transform.Find("Pochan").gameObject.activeSelf);

        GunWorld.Push(me, "VipLevel", 3);
        GunWorld.Push(me, "InfoBgInUse", 2);
        Assert.True(Shown(user, "VIP") && !Shown(user, "Bg1") && Shown(user, "Bg2"));
        Assert.Equal("贵族3", user.transform.Find("VIP/Text").GetComponent<Text>().text);

        // a shot is charged at once; GoldDiff (coin still flying to the seat) is held back from the display
        FishActionMgr.Get().GoldDiff = 300;
        long gold = me.GetLong("Gold");
        int bet = me.GetInt("BulletValue");
        user.ChangeCoin(bet);
        // curGoldNum drops by the bet while the text also subtracts GoldDiff. For example, 10,000
        // gold and a bet of 10 would show 9,690.
        Assert.Equal(gold - bet, user.curGoldNum);
        Assert.Equal((gold - bet - 300).ToString("###,###"), user.userGold.text);
        FishActionMgr.Get().GoldDiff = 0;
        user.UpdateGoldCorrect();
        Assert.Equal((gold - bet).ToString("###,###"), user.userGold.text);
        // the server's Gold after a shot
        BulletMgr.Get().FireToService(1, 0);
        LoginScene.Until(() => me.GetLong("Gold") == gold - bet);
        Assert.Equal(gold - bet, user.curGoldNum);
        // spent down to the coin still flying in: "0" and the bankruptcy marker, from a shot and from the server's Gold
        FishActionMgr.Get().GoldDiff = gold - 2 * bet;
        user.ChangeCoin(bet);
        Assert.Equal("0", user.userGold.text);
        Assert.True(gun.transform.Find("Pochan").gameObject.activeSelf);
        FishActionMgr.Get().GoldDiff = 0;
        user.UpdateGoldCorrect();
        Assert.False(gun.transform.Find("Pochan").gameObject.activeSelf);
        FishActionMgr.Get().GoldDiff = 500;
        // A server Gold equal to GoldDiff also shows "0" with the marker.
        GunWorld.Push(me, "Gold", 500);
        Assert.Equal("0", user.userGold.text);
        Assert.True(gun.transform.Find("Pochan").gameObject.activeSelf);
        FishActionMgr.Get().GoldDiff = 0;

        LoginScene.Click(user.headButton);
        Assert.Contains("open UserInfoPanel", FishWorld.Heard);
        NetObject otherPlayer = GunWorld.Other();
        GunUserBehaviour other = GunWorld.Sit(otherPlayer).gunUserInfo;
        // The other player's head button opens a small info pop-up that hides after about two
        // seconds, while the player's own head button opens UserInfoPanel.
        LoginScene.Click(other.headButton);
        Assert.True(other.playerInfo.activeSelf);
        Assert.Equal("昵称:  " + otherPlayer.GetString("Name"), other.playerInfoName.text);
        Assert.Equal("ID:  " + otherPlayer.GetInt("Uid"), other.playerInfoUerId.text);
        Assert.Equal("等级:  1", other.playerInfoLevel.text);
        FishWorld.Run(2.04f);
        Assert.False(other.playerInfo.activeSelf);
        Assert.Empty(EngineHost.Errors);
    }

    [Fact]
    public void UserPanel_InTheArena_ShowsArenaCoinAndScore()
    {
        // A server with desk type 7 makes the panel show arena coin and arena score in the gold
        // and diamond fields.
        using (StandInServer arena = new StandInServer(("SERVER_DESK_TYPE", "7")))
        {
            GunUserBehaviour user = GunWorld.Build(arena).gunUserInfo;
            Assert.Equal("0", user.userGold.text);
            Assert.Equal("0", user.userDiamond.text);
            Assert.Equal("Assets/Art/ZZTextures/icon/ico_daibi.png", user.goldIcon.sprite.name);
            Assert.True(!user.diamondIcon.activeSelf && user.scoreText.activeSelf);
            GunWorld.Push(GunWorld.Me, "ArenaCoin", 12500);
            GunWorld.Push(GunWorld.Me, "ArenaScore", 40);
            Assert.Equal("12,500", user.userGold.text);
            Assert.Equal("40", user.userDiamond.text);
            Assert.Equal(12500, user.curGoldNum);
            Assert.Empty(EngineHost.Errors);
        }
    }
}
