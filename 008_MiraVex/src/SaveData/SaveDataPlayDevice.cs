/*
 * Tracks device ids in two separate ways. Static methods keep one process-wide list of playing
 * ids, with no empty ids and no duplicates. Each instance keeps its own list of device codes
 * indexed by play slot, where an empty string marks a free slot.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using DrareTra.Enums;

namespace MiraVex.SaveData
{
    public class SaveDataPlayDevice
    {
        public static List<string> GetPlayingDeviceList()
        {
            // Returns the live shared list rather than a copy, so a caller that adds to it
            // directly bypasses the empty-id and duplicate checks in AddPlayingDeviceList.
            return m_playingDeviceList;
        }

        public static bool Contains(string id)
        {
            return m_playingDeviceList.Contains(id);
        }

        public static void AddPlayingDeviceList(string id)
        {
            if (string.IsNullOrEmpty(id))
            {
                return;
            }

            if (!m_playingDeviceList.Contains(id))
            {
                m_playingDeviceList.Add(id);
            }
        }

        public static void RemovePlayingDeviceList(string id)
        {
            if (string.IsNullOrEmpty(id))
            {
                return;
            }

            if (m_playingDeviceList.Contains(id))
            {
                // List.Remove drops only the first match. Because AddPlayingDeviceList never
                // stores a duplicate, one call is enough to take the id out.
                m_playingDeviceList.Remove(id);
            }
        }

        public static void ClearPlayingDeviceList()
        {
            m_playingDeviceList.Clear();
        }

        /// <summary>
        /// Static, so one list serves every caller of the static methods, independent of any
        /// instance's allPlays.
        /// </summary>
        private static List<string> m_playingDeviceList = new List<string>();
        public static string g_playBackDevice = string.Empty;

        public List<string> allPlays = new List<string>();
        /// <summary>
        /// A negative index blanks every slot and then writes slot 0. An index past the end first
        /// adds empty slots up to pIndex, so the code is stored at pIndex.
        /// </summary>
        public void SetPlayDevice(int pIndex, string pDeviceCode)
        {
            if (pIndex < 0)
            {
                pIndex = 0;
                Clear();
            }

            if (pIndex >= allPlays.Count)
            {
                // Pads with blank slots up to pIndex. With Count 1 and pIndex 3, two empty strings
                // are added, bringing Count to 3, and the code then lands at index 3.
                while (allPlays.Count < pIndex)
                {
                    allPlays.Add(string.Empty);
                }
                allPlays.Add(pDeviceCode);
            }
            else
            {
                allPlays[pIndex] = pDeviceCode;
            }
        }
        public string GetPlayDevice(int pIndex)
        {
            if (pIndex < 0)
                return GetFirstPlayDevice();

            // Reading past the end returns the same empty string that marks a free slot, so
            // callers cannot tell an unset slot from a cleared one.
            if (pIndex >= allPlays.Count)
            {
                return string.Empty;
            }

            return allPlays[pIndex];
        }

        public string GetFirstPlayDevice()
        {
            // Skips blank slots: ["", "B", "C"] yields "B". An empty list, or one where every slot
            // is blank, yields an empty string.
            for (int i = 0; i < allPlays.Count; i++)
            {
                if (!string.IsNullOrEmpty(allPlays[i]))
                {
                    return allPlays[i];
                }
            }

            return string.Empty;
        }

        public bool DeviceInPlay(string pDeviceCode)
        {
            foreach (string v in allPlays)
            {
                // A null or empty code never matches, so blank slots are never reported as in
                // play.
                if (!string.IsNullOrEmpty(pDeviceCode) && pDeviceCode.Equals(v))
                {
                    return true;
                }
            }

            return false;
        }

        public void Clear()
        {
            // Blanks each slot but keeps Count, so slot indices stay where they were for later
            // SetPlayDevice and GetPlayDevice calls.
            for (int i = 0; i < allPlays.Count; i++)
            {
                allPlays[i] = string.Empty;
            }
        }

        public SquaredMode ChooseSquared;
    }
}
