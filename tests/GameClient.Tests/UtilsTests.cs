/*
 * Exercises the client's helper classes against a simulated engine whose state EngineHost resets
 * before and after every test. Most tests pin observable values: the cipher output readable by a
 * plain Aes instance, the masked text, the JSON fallbacks, the timestamps and the dialog and timer
 * behaviour. Frame-driven behaviour advances only when EngineHost.Step is called, so each step
 * count in a test stands for elapsed seconds. Scene changes take effect on the next Step after
 * SceneManager.LoadScene, which is why every LoadScene is followed by a short step.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using DragonBones;
using NorvaBex.GameClient;
using SimpleJson;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// SecurityUtils, BlockWord, SuperUtils/Utilss, GoodsTemplate, the wifi prompt, the progress circle, the singletons and the small scripts.
public class UtilsTests : IDisposable
{
    /// <summary>
    /// The constructor and Dispose both reset the engine host, so objects, prefabs, assets and
    /// reachability from one test never leak into another.
    /// </summary>
    public UtilsTests() { EngineHost.Reset(); }
    public void Dispose() { EngineHost.Reset(); }

    // ---- SecurityUtils ----

    [Fact]
    public void EncryptoRoundTripsAndUsesTheWrittenKeyAndIVSoAnotherClientOrAesReadsIt()
    {
        SecurityUtils su = SecurityUtils.Instance();
        string secret = su.Encrypto("玩家 pass:123");
        Assert.Equal("玩家 pass:123", su.Decrypto(secret));
        // A fresh SecurityUtils gives the same ciphertext as the shared instance, so the key and
        // IV are fixed rather than generated per instance.
        Assert.Equal(secret, new SecurityUtils().Encrypto("玩家 pass:123"));

        using Aes aes = Aes.Create();
        // The key is the ASCII text right-padded with spaces to 32 bytes (AES-256), and the IV is
        // its first 16 characters; changing either breaks compatibility with this independent
        // decrypt.
        aes.Key = Encoding.ASCII.GetBytes("ENCRYPTION_KEY_PLACEHOLDER".PadRight(32, ' '));
        aes.IV = Encoding.ASCII.GetBytes("ENCRYPTION_IV_PLACEHOLDER".Substring(0, 16));
        // The ciphertext is Base64 of AES-CBC over the UTF-8 bytes, so non-ASCII text survives the
        // round trip.
        Assert.Equal("玩家 pass:123", Encoding.UTF8.GetString(aes.DecryptCbc(Convert.FromBase64String(secret), aes.IV)));
    }

    [Fact]
    public void EncryptFileThenDecryptFileGivesBackTheText()
    {
        string dir = Directory.CreateTempSubdirectory().FullName;
        string plain = Path.Combine(dir, "a.txt"), enc = Path.Combine(dir, "a.enc"), dec = Path.Combine(dir, "a.dec");
        File.WriteAllText(plain, "第一行\nline 2");
        SecurityUtils.Instance().EncryptFile(plain, enc);
        // The encrypted file must not contain the plain text, showing the content is transformed
        // on disk and not just copied.
        Assert.DoesNotContain("line 2", File.ReadAllText(enc));
        SecurityUtils.Instance().DecryptFile(enc, dec);
        Assert.Equal("第一行\nline 2", File.ReadAllText(dec));
    }

    [Fact]
    public void RsaEncryptedTextDecryptsThroughAnotherServiceOfTheProcess()
    {
        string c1 = SecurityUtils.Instance().Encry_RSA("令牌-42"), c2 = SecurityUtils.Instance().Encry_RSA("令牌-42");
        // Two encryptions of the same text differ because RSA padding is randomised, yet both
        // decrypt, so callers must never compare ciphertexts.
        Assert.NotEqual(c1, c2);
        Assert.Equal("令牌-42", SecurityUtils.Instance().Decry_RSA(c1));
        Assert.Equal("令牌-42", SecurityUtils.Instance().Decry_RSA(c2));
    }

    [Fact]
    public void CreateKeyPairGivesBlobsThatEncryptAndDecryptTogether()
    {
        SecurityUtils.Instance().CreateKeyPair(out string priv, out string pub, out RSAParameters par);
        using var encryptor = new RSACryptoServiceProvider();
        // Both keys are Base64 CSP blobs, and the public blob's modulus matches the returned
        // RSAParameters.
        encryptor.ImportCspBlob(Convert.FromBase64String(pub));
        Assert.Equal(par.Modulus, encryptor.ExportParameters(false).Modulus);
        using var decryptor = new RSACryptoServiceProvider();
        decryptor.ImportCspBlob(Convert.FromBase64String(priv));
        // Passing false selects PKCS#1 v1.5 padding on both sides, which the generated keys must
        // support.
        Assert.Equal("hi", Encoding.UTF8.GetString(decryptor.Decrypt(encryptor.Encrypt(Encoding.UTF8.GetBytes("hi"), false), false)));
    }

    [Fact]
    public void EncryMd5IsBase64OfTheDigestOfSourceThenSalt()
    {
        // The expected digests are fixed, so any change to the salt order, the text encoding or
        // the Base64 output changes these values.
        Assert.Equal("kAFQmDzST7DWlj99KOF/cg==", SecurityUtils.Instance().Encry_MD5("abc"));
        Assert.Equal("6AtQFwmJUPxYqtg8jBSXjg==", SecurityUtils.Instance().Encry_MD5("abc", "def"));
        Assert.Equal("S6iOsG3nVtfqIb+A9D9knA==", SecurityUtils.Instance().Encry_MD5("密码", "salt"));
    }

    // ---- BlockWord ----

    static BlockWord Words()
    {
        // BlockWord.Get only finds the instance once a component exists on some object, so the
        // helper adds one first.
        new GameObject("BlockWord").AddComponent<BlockWord>();
        return BlockWord.Get();
    }

    [Fact]
    public void BlockWordFindsAndMasksListedWords()
    {
        BlockWord words = Words();
        Assert.True(words.CheckString("我是管理员"));
        Assert.False(words.CheckString("我是玩家"));
        // Every character of a listed word becomes one asterisk, so "笨蛋" becomes two and "管理员"
        // three, with surrounding text kept.
        Assert.Equal("你好**，找***", words.Filter("你好笨蛋，找管理员"));
    }

    [Fact]
    public void FilterKeepsPartialMatchesAndIsCaseExact()
    {
        BlockWord words = Words();
        // Only whole listed words are masked: the leading "管理" is not a word on its own and stays,
        // while the trailing "管理员" is masked.
        Assert.Equal("管理***", words.Filter("管理管理员"));
        Assert.Equal("系统公", words.Filter("系统公"));
        // Matching is case exact: "GM" is masked but "gm" is left as is.
        Assert.Equal("**gm", words.Filter("GMgm"));
        // Null input gives an empty string rather than throwing, and an empty string never counts
        // as containing a blocked word.
        Assert.Equal(string.Empty, words.Filter(null));
        Assert.False(words.CheckString(""));
    }

    [Fact]
    public void CheckSpecialRuneFlagsAnythingButCjkLettersAndDigits()
    {
        BlockWord words = Words();
        // CJK characters, ASCII letters and digits pass; a space, an underscore or full-width
        // letters are all flagged.
        Assert.False(words.CheckSpecialRune("渔夫Abc123"));
        Assert.True(words.CheckSpecialRune("渔夫 1"));
        Assert.True(words.CheckSpecialRune("a_b"));
        Assert.True(words.CheckSpecialRune("ＡＢ"));
        Assert.False(words.CheckSpecialRune("  "));
    }

    // ---- SuperUtils / Utilss ----

    const string Json = "{\"n\":7,\"s\":\"12\",\"f\":2.5,\"big\":5000000000,\"neg\":-1,\"b\":true,\"o\":{\"k\":3},\"a\":[1,2],\"nul\":null,\"txt\":\"abc\"}";

    [Fact]
    public void JsonGettersReadAnyBoxAndFallBackToTheirDefaults()
    {
        JsonObject j = SimpleJson.SimpleJson.DeserializeObject<JsonObject>(Json);
        // GetInt parses the numeric string "12", but a fractional number or one beyond int range
        // gives -1 rather than being truncated; a missing key or a JSON null gives the supplied
        // default.
        Assert.Equal((7, 12, -1, -1, 5, 4), (j.GetInt("n"), j.GetInt("s"), j.GetInt("f"), j.GetInt("big"), j.GetInt("no", 5), j.GetInt("nul", 4)));
        // A negative value read as ulong gives 0, not a wrapped large number.
        Assert.Equal((5000000000L, 0UL, 18UL), (j.GetLong("big"), j.GetULong("neg"), j.GetULong("no", 18)));
        Assert.Equal((2.5f, 1f), (j.GetFloat("f"), j.GetFloat("txt", 1f)));
        // A value of the wrong type, such as text read as a float or bool, falls back to the
        // default.
        Assert.Equal((true, true), (j.GetBool("b"), j.GetBool("txt", true)));
        Assert.Equal(("7", "d", "abc"), (j.GetString("n"), j.GetString("nul", "d"), j.GetString("txt")));
        Assert.Equal(3, j.GetJson("o").GetInt("k"));
        // GetJson on a non-object or a missing key gives an empty object, so chained reads never
        // see null.
        Assert.Equal((0, 0), (j.GetJson("txt").Count, j.GetJson("no").Count));
        Assert.Equal((2, 0), (j.GetArray("a").Count, j.GetArray("no").Count));
        // GetArray differs: a missing key gives an empty array, but a value of another type gives
        // null.
        Assert.Null(j.GetArray("txt"));
    }

    [Fact]
    public void TryParseHelpersGiveZeroOnBadText()
    {
        // TryParseInt also accepts a boxed long, converting 12L to 12.
        Assert.Equal((42, 0, 12), ("42".TryParseInt(), "x".TryParseInt(), ((object)12L).TryParseInt()));
        Assert.Equal((0UL, ulong.MaxValue), ("-1".TryParseUlong(), "18446744073709551615".TryParseUlong()));
        // Text with trailing junk such as "1,5x" parses to 0, not to a partial number.
        Assert.Equal((1.5f, 0f), ("1.5".TryParseFloat(), "1,5x".TryParseFloat()));
        // Percentages keep one decimal place: 0.1234 gives "12.3%" and 1 gives "100.0%".
        Assert.Equal(("12.3%", "100.0%"), (0.1234f.TryParsePerCent(), 1f.TryParsePerCent()));
    }

    [Fact]
    public void GetCombinedStrFormatsOrGivesEmptyOnAMissingArgument()
    {
        Assert.Equal("3级VIP", SuperUtils.getCombinedStr("{0}级{1}", new[] { "3", "VIP" }));
        // A placeholder with no matching argument ({2} with one argument) yields an empty string
        // instead of a format exception.
        Assert.Equal("", SuperUtils.getCombinedStr("{0}{2}", new[] { "a" }));
    }

    [Fact]
    public void CheckCidInfoTakesOnlyAnEighteenCharacterIdWithARealDate()
    {
        // A trailing X or x is accepted as the last character, and the date inside must be real:
        // 1949-12-31 and the leap day 2000-02-29 pass.
        Assert.True(SuperUtils.CheckCidInfo("11010519491231002X"));
        Assert.True(SuperUtils.CheckCidInfo("110105200002290019"));
        Assert.True(SuperUtils.CheckCidInfo("11010519900101123x"));
        // These fail on month 13, day 32, day 00, a leading zero and a length of 17 characters.
        Assert.False(SuperUtils.CheckCidInfo("110105199013011234"));
        Assert.False(SuperUtils.CheckCidInfo("110105199001321234"));
        Assert.False(SuperUtils.CheckCidInfo("110105199001001234"));
        Assert.False(SuperUtils.CheckCidInfo("010105199001011234"));
        Assert.False(SuperUtils.CheckCidInfo("11010519900101123"));
    }

    [Fact]
    public void TimeStampCountsFromBeijingEpochAndSundayIsSeven()
    {
        // The DateTime is read as UTC+8 wall time: 08:00 on 1970-01-01 maps to 0, and 08:00 on
        // 2024-01-01 to 1704067200.
        Assert.Equal(0, SuperUtils.GetTimeStamp(new DateTime(1970, 1, 1, 8, 0, 0)));
        Assert.Equal(1704067200, SuperUtils.GetTimeStamp(new DateTime(2024, 1, 1, 8, 0, 0)));
        // Sunday maps to 7 rather than 0, so weeks run Monday 1 through Sunday 7: 2024-01-07 gives
        // 7, 2024-01-08 gives 1 and 2024-01-13 gives 6.
        Assert.Equal((7, 1, 6), (SuperUtils.GetDayOfWeek(new DateTime(2024, 1, 7)), SuperUtils.GetDayOfWeek(new DateTime(2024, 1, 8)),
            SuperUtils.GetDayOfWeek(new DateTime(2024, 1, 13))));
    }

    [Fact]
    public void GoodsTemplateReadsTheGoodsFieldsAndMarksMissingOnesMinusOne()
    {
        GoodsTemplate goods = new GoodsTemplate();
        // goodsType arrives as the string "2" and is still parsed to the integer 2.
        goods.Analysic("{\"goodId\":101,\"desc\":\"月卡\",\"goodsType\":\"2\",\"price\":30}");
        Assert.Equal((101, "月卡", 2, 30), (goods.ID, goods.Desc, goods.MallItemType, goods.Price));
        // Reusing the template overwrites every field: a missing desc becomes empty, a missing
        // goodsType becomes -1, and a non-integer price such as 9.9 also becomes -1.
        goods.Analysic("{\"goodId\":102,\"price\":9.9}");
        Assert.Equal((102, "", -1, -1), (goods.ID, goods.Desc, goods.MallItemType, goods.Price));
    }

    // ---- wifi prompt, progress circle ----

    [Fact]
    public void WifiConfirmDialogShowsOneInstanceWhoseButtonsHideItAndRunTheLastGivenAction()
    {
        // Only local-area reachability counts as wifi; carrier data does not.
        EngineHost.SetReachability(NetworkReachability.ReachableViaCarrierDataNetwork);
        Assert.False(WifiAble.isWifiAble());
        EngineHost.SetReachability(NetworkReachability.ReachableViaLocalAreaNetwork);
        Assert.True(WifiAble.isWifiAble());
        GameObject prefab = EngineHost.CreatePrefab("WifiConfirmDialog");
        foreach (string name in new[] { "BtnLater", "BtnNow" })
        {
            GameObject btn = new GameObject(name);
            btn.transform.SetParent(prefab.transform, false);
            btn.AddComponent<Button>();
        }
        // The prefab carries BtnLater and BtnNow child buttons that show finds by name, and it
        // starts inactive so that only show activates it.
        prefab.AddComponent<WifiConfirmDialog>();
        prefab.SetActive(false);
        int later = 0, now = 0;
        // Each action is replaced on registration, not chained, as the later assertion of now
        // equal to 10 rather than 11 shows.
        WifiConfirmDialog.adddownLoadLater(() => later++);
        WifiConfirmDialog.adddownLoadImmediately(() => now++);

        WifiConfirmDialog.show();
        WifiConfirmDialog dialog = WifiConfirmDialog._instance;
        Assert.True(dialog.gameObject.activeInHierarchy);
        // The prefab's inspector wiring of the two buttons.
        Button btnLater = dialog.transform.Find("BtnLater").GetComponent<Button>(), btnNow = dialog.transform.Find("BtnNow").GetComponent<Button>();
        btnLater.onClick.AddListener(dialog.downLoadLater);
        btnNow.onClick.AddListener(dialog.downLoadImmediately);
        // Pressing a button runs its stored action once and deactivates the dialog.
        btnLater.onClick.Invoke();
        Assert.Equal((1, 0, false), (later, now, dialog.gameObject.activeSelf));

        SceneManager.LoadScene("hall");
        EngineHost.Step(0.1f);
        WifiConfirmDialog.show();
        // The same instance survives the scene load, so show reactivates it instead of making a
        // second copy.
        Assert.Same(dialog, WifiConfirmDialog._instance);
        WifiConfirmDialog.adddownLoadImmediately(() => now += 10);
        btnNow.onClick.Invoke();
        Assert.Equal((1, 10, false), (later, now, dialog.gameObject.activeSelf));
    }

    [Fact]
    public void ProgressCircleHidesTenSecondsAfterTheLastShow()
    {
        new GameObject("PanelProgressCircle").AddComponent<PanelProgressCircle>();
        PanelProgressCircle circle = PanelProgressCircle.Get();
        Assert.False(circle.gameObject.activeSelf);
        circle.Show();
        // Ten one-second steps keep the circle visible, and the eleventh hides it, so the timeout
        // is measured from Show.
        for (int i = 0; i < 10; i++)
            EngineHost.Step(1f);
        Assert.True(circle.gameObject.activeSelf);
        EngineHost.Step(1f);
        Assert.False(circle.gameObject.activeSelf);

        circle.Show();
        for (int i = 0; i < 6; i++)
            EngineHost.Step(1f);
        // A second Show restarts the countdown: 12 seconds after the first Show but only 6 after
        // the latest, it is still visible.
        circle.Show();
        for (int i = 0; i < 6; i++)
            EngineHost.Step(1f);
        Assert.True(circle.gameObject.activeSelf);
        // Hide takes effect at once without waiting for the timer.
        circle.Hide();
        Assert.False(circle.gameObject.activeSelf);
    }

    // ---- singletons, AppManager, Test01, config assets ----

    class SceneMgr : MonoSingleton<SceneMgr> { public int inits; protected override void Init() { inits++; } }
    class MadeMgr : MonoSingleton<MadeMgr> { public int inits; protected override void Init() { inits++; } }

    [Fact]
    public void MonoSingletonFindsTheSceneComponentOrMakesOneAndInitsOnceKeptAcrossScenes()
    {
        SceneMgr placed = new GameObject("placed").AddComponent<SceneMgr>();
        // Instance returns a component already in the scene instead of creating one.
        Assert.Same(placed, SceneMgr.Instance());
        Assert.Same(placed, SceneMgr.Instance());
        MadeMgr made = MadeMgr.Instance();
        // With no component in the scene, Instance creates one on a new object named after the
        // type.
        Assert.Equal(typeof(MadeMgr).ToString(), made.gameObject.name);
        GameObject appManager = new GameObject("AppManager");
        appManager.AddComponent<AppManager>();
        GameObject other = new GameObject("other");

        SceneManager.LoadScene("hall");
        EngineHost.Step(0.1f);
        Assert.Same(made, MadeMgr.Instance());
        // Init ran exactly once for each singleton across repeated Instance calls and the scene
        // load.
        Assert.Equal((1, 1), (placed.inits, made.inits));
        Assert.True(placed != null && made != null && appManager != null);
        // Both singleton objects and the AppManager object survive the scene load, while an
        // ordinary object is destroyed.
        Assert.True(other == null);
    }

    [Fact]
    public void Test01MenuCommandsGatherActiveArmaturesAndMoveThemToTheDialogLayer()
    {
        UnityArmatureComponent a = new GameObject("f1").AddComponent<UnityArmatureComponent>();
        UnityArmatureComponent b = new GameObject("f2").AddComponent<UnityArmatureComponent>();
        GameObject hidden = new GameObject("f3");
        hidden.AddComponent<UnityArmatureComponent>();
        hidden.SetActive(false);
        Test01 test = new GameObject("test").AddComponent<Test01>();
        // The editor's context menu calls the commands by reflection.
        test.SendMessage("GetFishes");
        test.SendMessage("SetLayer");
        // GetFishes collects only armatures on active objects, so the inactive f3 is skipped and
        // keeps the Default sorting layer.
        Assert.Equal(2, test.fishes.Length);
        Assert.Equal(("UIDialog", "UIDialog"), (a.sortingLayerName, b.sortingLayerName));
        Assert.Equal("Default", hidden.GetComponent<UnityArmatureComponent>().sortingLayerName);
    }

    [Fact]
    public void ConfigAssetsLoadAndCopyWithTheirSerializedValues()
    {
        EngineHost.Assets["DataConfig"] = new DataConfig { IP = "127.0.0.1", Port = 9000, Key_1 = "k1", KeyChars = new[] { 'a', 'b' } };
        EngineHost.Assets["ConfigDataScript"] = new ConfigDataScript { AssetBundle_Url = "http://127.0.0.1/AB/" };
        DataConfig config = Resources.Load<DataConfig>("DataConfig");
        // Instantiate deep-copies the serialized fields, so the char array in the copy is a new
        // array with the same contents.
        DataConfig copy = UnityEngine.Object.Instantiate(config);
        Assert.Equal(("127.0.0.1", 9000, "k1", "ab"), (copy.IP, copy.Port, copy.Key_1, new string(copy.KeyChars)));
        Assert.NotSame(config.KeyChars, copy.KeyChars);
        Assert.Equal("http://127.0.0.1/AB/", ((ConfigDataScript)Resources.Load<ScriptableObject>("ConfigDataScript")).AssetBundle_Url);
    }
}
