using System.Text.RegularExpressions;

/// <summary>
/// Checks what the player types on the account screens; a bad input shows its dialog.
/// </summary>
public static class VerifyInputUtil
{
    /// <summary>
    /// The name is an account (an e-mail address), or a password too when nameIsPassword; a
    /// password is 6 to 16 letters or digits.
    /// </summary>
    public static bool VerifyInput(string name, string password, bool nameIsPassword)
    {
        if (!(nameIsPassword ? IsValidPassword(name) : IsValidEmailInput(name)))
        {
            return false;
        }
        return IsValidPassword(password);
    }

    public static bool IsValidEmailInput(string s)
    {
        return Check(Regex.IsMatch(s, @"^[\w.+-]+@[\w-]+(\.[\w-]+)+$"), "ui_email_error");
    }

    private static bool IsValidPassword(string s)
    {
        return Check(Regex.IsMatch(s, "^[A-Za-z0-9]{6,16}$"), "ui_password_error");
    }

    private static bool Check(bool valid, string key)
    {
        if (!valid)
        {
            UIDialog.Show(key);
        }
        return valid;
    }
}
