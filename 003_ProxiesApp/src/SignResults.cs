namespace ProxiesApp
{
    /// <summary>
    /// The result of a signing, returned as the exit code; Main sets the matching named event.
    /// </summary>
    public enum SignResults
    {
        SIGN_SUCCESS = 0,
        SIGN_NO_LIBRARY,
        SIGN_WRONG_PDF,
        SIGN_NO_CERTIFICATE,
        SIGN_FAIL,
        SIGN_WRONG_PIN,
        SIGN_NO_CARD,
        SIGN_LOCKED_CARD
    }
}
