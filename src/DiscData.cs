/*
 * Lists the machine's optical drives as two parallel lists built by UpdateCDDrives: root paths and
 * display strings with the volume label or "<Not Ready>". The other methods translate between the
 * two by shared index, so UpdateCDDrives must run before any of them. Text lookups match the last
 * snapshot exactly; an unmatched string gives index -1 and the list indexer throws.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Take_Covers
{
    class DiscData
    {
        /// <summary>
        /// Entry i describes the drive at CDDrives[i].
        /// </summary>
        List<string> DiscDrivesText;
        List<String> CDDrives;

        public void UpdateCDDrives()
        {
            string[] drives = Environment.GetLogicalDrives();
            CDDrives = new List<string>();
            DiscDrivesText = new List<string>();

            DriveInfo diskRead;

            foreach (string drive in drives)
            {
                diskRead = new DriveInfo(drive);
                if (diskRead.DriveType == DriveType.CDRom)
                {
                    CDDrives.Add(drive);
                    if (diskRead.IsReady)
                    {
                        // Remove(2) keeps the first two characters, so "D:\" with label "MUSIC"
                        // becomes "D: MUSIC".
                        DiscDrivesText.Add(drive.Remove(2) + " " + diskRead.VolumeLabel);
                    }
                    else
                    {
                        DiscDrivesText.Add(drive.Remove(2) + " <Not Ready>");
                    }

                }

            }


        }

        public string[] GetDriveLetters()
        {
            // Copies into a new array, so callers cannot change CDDrives.
            string[] dnames = new string[CDDrives.Count];
            for (int a = 0; a < dnames.Length; a++)
            {
                dnames[a] = CDDrives[a];
            }
            return dnames;

        }

        public string GetDriveInfo(string driveLetter)
        {
            int index = CDDrives.IndexOf(driveLetter);
            return DiscDrivesText[index];           
        }

        public bool IsDriveReady(string driveLetter)
        {
            // Checked live, so it can differ from the text saved at the last update.
            DriveInfo diskRead = new DriveInfo(driveLetter);
            return diskRead.IsReady;
        }

        public string[] GetDirs(string info)
        {
            string drivePath = CDDrives[DiscDrivesText.IndexOf(info)];
            return Directory.GetDirectories(drivePath);

        }

        public string[] GetFiles(string info)
        {
            string drivePath = CDDrives[DiscDrivesText.IndexOf(info)];
            return Directory.GetFiles(drivePath);
        }

        public string GetDriveLetter(string driveInfo)
        {
            return CDDrives[DiscDrivesText.IndexOf(driveInfo)];
        }

    };


}
