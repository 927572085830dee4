namespace si.renvilio.net.utils.email
{
    /// <summary>
    /// The built-in mail body templates of EmailTemplateRepository. COM callers set it as an int.
    /// </summary>
    public enum EmailTemplateEnum
    {
        HTML_BASIC = 0
    }
}
