namespace TY
{
    /// <summary>
    /// Numbers that telemetry reports compare play failure counts with.
    /// </summary>
    public static class ClientConstant
    {
        public const int NumberZero = 0;
        public const int NumberFive = 5;
    }
}
