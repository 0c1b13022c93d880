/*
 * Drives the two account panels, password change and security question, through their UI against
 * the test server, and checks input validation and the code cooldown directly. Each test gets a
 * new instance. Its constructor saves an account name into setting.json, then starts the server
 * and then the game, so the saved name is on disk before the game starts. The helpers type into
 * UIInput fields by path, wait for the Waiting object to go before reading and closing the
 * one-button dialog, and read the send button's gray tint. Results are checked both on screen and
 * in the server's stored accounts.
 */
using System.IO;
using UIFramework;
using UnityEngine;
using Xunit;

public class AccountTests : GameTest
{
    /// <summary>
    /// Each control is reached by the panel's root name followed by its child path, so Pwd +
    /// "OKBtn" is "AccountChangePwd/OKBtn".
    /// </summary>
    private const string Pwd = "AccountChangePwd/", Qu = "AccountQuestion/";

    public AccountTests()
    {
        File.WriteAllText(Path.Combine(Application.persistentDataPath, "setting.json"), "{\"accountName\":\"player@example.com\"}");
        StartServer();
        StartGame();
    }

    private static void Type(string path, string text)
    {
        Find(path).GetComponent<UIInput>().value = text;
    }

    private static string Input(string path)
    {
        return Find(path).GetComponent<UIInput>().value;
    }

    // The dialog shown once the web service has answered; OK closes it.
    private static string Dialog()
    {
        // Reading the label before the request has answered could find no dialog or an earlier
        // one, so this first waits until Find no longer finds Waiting. Clicking OK afterwards
        // leaves no dialog behind for the next call.
        Until(() => Find("Waiting") == null);
        string text = Label("OneBtnDialog/Label");
        Click("OneBtnDialog/BtnOK");
        return text;
    }

    /// <summary>
    /// Fills the answer, the password and its repeat in that order, submits, and returns the
    /// resulting message. Each call closes its dialog, so calls can be chained on one open panel.
    /// </summary>
    private static string Confirm(string answer, string password, string password2)
    {
        Type(Pwd + "Center/Center/InputAc", answer);
        Type(Pwd + "Center/Center/InputPsw", password);
        Type(Pwd + "Center/Center/InputPsw2", password2);
        Click(Pwd + "OKBtn");
        return Dialog();
    }

    private static bool Gray(string path)
    {
        // Compares with Color.gray exactly; this is how these tests tell that the send button is
        // disabled while its countdown runs.
        return Find(path).GetComponent<UIWidget>().color == Color.gray;
    }

    [Fact]
    public void ChangingThePasswordNeedsTwoEqualValidPasswordsAndTheRightAnswer()
    {
        Open(EPanelID.AccountChangePwd, "player@example.com");
        Assert.Equal("player@example.com", Label(Pwd + "Center/Questions/Label"));
        // The four calls show the order of the checks. Unequal passwords are reported even when
        // both are valid. A short password with a symbol fails the format even with the right
        // answer. A wrong answer fails with valid passwords. Only when all three are right does
        // the change succeed, which closes the panel and stores the password on the server.
        Assert.Equal(Language.text("ui_password_different"), Confirm("blue", "secret1", "secret2"));
        Assert.Equal(Language.text("ui_password_error"), Confirm("blue", "ab!", "ab!"));
        Assert.Equal(Language.text("ui_error_answer"), Confirm("red", "secret1", "secret1"));
        Assert.Equal(Language.text("ui_change_success"), Confirm("blue", "secret1", "secret1"));
        Assert.Null(Find("AccountChangePwd"));
        Assert.Equal("secret1", (string)server.Data["accounts"][0]["password"]);

        // With the server stopped, the same valid change ends in the timeout text instead of
        // success.
        server.Stop();
        Open(EPanelID.AccountChangePwd, "player@example.com");
        Assert.Equal(Language.text("ui_charge_connection_timeout"), Confirm("blue", "secret2", "secret2"));
    }

    [Fact]
    public void EmailCodeGoesToTheSavedAccountAndCountsDownAcrossReopening()
    {
        Open(EPanelID.AccountChangePwd, "player@example.com");
        Click(Pwd + "SendBtn");
        Until(() => Find("AccountChangePwd") == null);
        // In these tests 30 frames count as one second of the 60-second cooldown. After 30 frames
        // the reopened panel shows 59, and 31 more frames take it to 58.
        Frames(30);
        Open(EPanelID.AccountChangePwd, "player@example.com");
        Assert.Equal("59", Label(Pwd + "SendBtn/Label"));
        Assert.True(Gray(Pwd + "SendBtn"));
        Frames(31);
        Assert.Equal("58", Label(Pwd + "SendBtn/Label"));
        // A request sent straight to the server during the cooldown is refused with time_is_not,
        // so the server enforces the wait as well as the button. The @ of the address is escaped
        // as %40.
        WWW again = new WWW(server.WebRoot + "GetEmailCode?email=player%40example.com");
        Until(() => again.isDone);
        Assert.Equal("time_is_not", again.text);
        Click(Pwd + "SendBtn");
        Assert.Equal(Language.text("ui_code_send"), Dialog());
        // 60 × 30 frames is the full 60 seconds, so the label returns to the send text and the
        // tint is no longer gray.
        Frames(60 * 30);
        Assert.Equal(Language.text("UI_Chat_sendBtn"), Label(Pwd + "SendBtn/Label"));
        Assert.False(Gray(Pwd + "SendBtn"));
    }

    [Fact]
    public void SecurityQuestionTakesAPresetGetsACodeAndIsBound()
    {
        Open(EPanelID.AccountQuestion);
        Click(Qu + "Center/BtnQuick");
        Click(Qu + "QuickQues/Grid/Q1");
        // The preset question fills the question field and the preset list closes. Sending with
        // that text still in the field fails the address check, because SendBtn reads this same
        // field.
        Assert.Equal(Language.text("ui_account_question1"), Input(Qu + "Center/InputYouQu"));
        Assert.Null(Find(Qu + "QuickQues"));
        Click(Qu + "SendBtn");
        Assert.Equal(Language.text("ui_email_error"), Dialog());

        // The address goes into InputYouQu, and the server later stores this field's value as the
        // account's question.
        Type(Qu + "Center/InputYouQu", "me@example.org");
        Click(Qu + "SendBtn");
        Until(() => Find("Waiting") == null);
        // The countdown starts at 60 once the server has answered and drops to 59 after 31 frames.
        Assert.Equal("60", Label(Qu + "SendBtn/Label"));
        Frames(31);
        Assert.Equal("59", Label(Qu + "SendBtn/Label"));
        Assert.True(Gray(Qu + "SendBtn"));

        Type(Qu + "Center/InputYouAn", "green");
        Click(Qu + "OKBtn");
        Until(() => Find("Waiting") == null);
        Assert.Equal("me@example.org", (string)server.Data["accounts"][0]["question"]);
        Assert.Equal("green", (string)server.Data["accounts"][0]["answer"]);
        Click(Qu + "btnClose");
        Open(EPanelID.AccountQuestion);
        // The concatenation of both fields is "" only when both are empty, so reopening after
        // binding shows a clear form.
        Assert.Equal("", Input(Qu + "Center/InputYouQu") + Input(Qu + "Center/InputYouAn"));
    }

    [Fact]
    public void PasswordsAreSixToSixteenLettersOrDigitsAndAddressesNeedAUserAndADomain()
    {
        // VerifyInput checks both of its string arguments. 6 and 16 characters pass, while 5 or 17
        // characters, or a space, fail.
        Assert.True(VerifyInputUtil.VerifyInput("abc123", "Sixteen16Letters", true));
        Assert.False(VerifyInputUtil.VerifyInput("abc12", "abc123", true));
        Assert.False(VerifyInputUtil.VerifyInput("abc123", "Seventeen17Letter", true));
        Assert.False(VerifyInputUtil.VerifyInput("abc123", "abc 123", true));
        // A failing check leaves the one-button dialog open with the ui_password_error text.
        Assert.Equal(Language.text("ui_password_error"), Label("OneBtnDialog/Label"));
        // Dots and a plus in the user part and a subdomain all pass. A domain without a dot, or an
        // empty user part, fails, and the last failure leaves ui_email_error in the dialog.
        Assert.True(VerifyInputUtil.IsValidEmailInput("a.b+c@mail.example.org"));
        Assert.False(VerifyInputUtil.IsValidEmailInput("a@example"));
        Assert.False(VerifyInputUtil.IsValidEmailInput("@example.com"));
        Assert.Equal(Language.text("ui_email_error"), Label("OneBtnDialog/Label"));
    }

    [Fact]
    public void CountdownIsWhatIsLeftOfTheCooldownSinceTheStoredSendTime()
    {
        // serviceTime counts milliseconds here. A send time 60000 earlier leaves nothing of the
        // cooldown, so the send text shows. One 20500 earlier leaves 39.5 seconds, which is shown
        // as 39.
        PureSingleton<UIAccountMgr>.instance.change_sendTime = TimerManager.serviceTime - 60000;
        Open(EPanelID.AccountChangePwd, "player@example.com");
        Assert.Equal(Language.text("UI_Chat_sendBtn"), Label(Pwd + "SendBtn/Label"));
        Click(Pwd + "btnClose");
        PureSingleton<UIAccountMgr>.instance.change_sendTime = TimerManager.serviceTime - 20500;
        Open(EPanelID.AccountChangePwd, "player@example.com");
        Assert.Equal("39", Label(Pwd + "SendBtn/Label"));
    }
}
