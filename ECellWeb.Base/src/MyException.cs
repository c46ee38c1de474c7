/*
 * Exception type that carries its own message text and an optional redirect URL; Message returns
 * that stored text instead of the base exception message.
 */
using System;

/// <summary>
/// MyException 的摘要说明
/// </summary>
public class MyException : Exception
{
    private string FMessage = string.Empty;
    private string FRedirectUrl = string.Empty;

    public MyException(string Message)
    {
        FMessage = Message;
    }

    public MyException(string Message, string RedirectUrl)
    {
        FMessage = Message;
        FRedirectUrl = RedirectUrl;
    }
    
    public override string Message
    {
        get
        {
            return FMessage;
        }
    }

    public string RedirectUrl
    {
        get { return FRedirectUrl; }
        set { FRedirectUrl = value; }
    }

    public override string ToString()
    {
        // Only an exactly empty message gets the default text, so a null message passes through
        // and null is returned.
        string s = this.FMessage;
        if (s == string.Empty)
        {
            s = "程序出错";
        }
        return s;
    }


}
