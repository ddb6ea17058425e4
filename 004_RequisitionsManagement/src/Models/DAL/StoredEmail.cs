namespace RequisitionsManagement.Models
{
    /// <summary>
    /// How a stored invoice e-mail is sent (the storedEmail column): at once, or kept and sent
    /// later in one message.
    /// </summary>
    public enum StoredEmail
    {
        NonDelayed = 0,
        Delayed = 1
    }
}
