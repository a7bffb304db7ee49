namespace TELNERIO.VLC
{
    /// <summary>
    /// Identifies the device an event belongs to.
    /// </summary>
    public struct libvlc_event_para
    {
        /// <summary>
        /// Logical device ID
        /// </summary>
        public int id;
        /// <summary>
        /// Device code
        /// </summary>
        public string DeviceCode;
        /// <summary>
        /// Returns the print string
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // With no device code the id is printed in both slots, for example
            // "id:7|DeviceCode:7".
            if (!string.IsNullOrEmpty(DeviceCode))
            {
                return string.Format("id:{0}|DeviceCode:{1}", id, DeviceCode);
            }
            else
            {
                return string.Format("id:{0}|DeviceCode:{1}", id, id);
            }
        }
    }
}
