namespace DrareTra.Helpers
{
    /// <summary>
    /// The signed-in user, as telemetry reports it.
    /// </summary>
    public static class LoginUserModel
    {
        public static string phone;
        public static string userName;
    }
}
