/*
 * Holds channel records grouped by country. A Countries object builds each Channels entry field by
 * field in addChannel and returns its list from getChannels, and callers cast the list items back
 * to Channels. Channels itself is a plain property bag and does no validation.
 */
using System;
using System.Collections;

namespace EasyTVRadio
{
    public class Channels
    {
        private string strName, strURL, strType, strSpeed, strInfo, strWebsite;
        private int intCounter;
        private int intMedia;

        public int Counter
        {
            set { intCounter = value; }
            get { return intCounter; }
        }
        public string Name
        {
            get { return strName; }
            set { strName = value; }
        }
        public string URL
        {
            get { return strURL; }
            set { strURL = value; }
        }
        public string Type
        {
            get { return strType; }
            set { strType = value; }
        }
        public int Media
        {
            get { return intMedia; }
            set { intMedia = value; }
        }
        public string Speed
        {
            get { return strSpeed; }
            set { strSpeed = value; }
        }
        public string Website
        {
            get { return strWebsite; }
            set { strWebsite = value; }
        }
        public string Info
        {
            get { return strInfo; }
            set { strInfo = value; }
        }
    }

    public class Countries
    {
        private string Country;
        /// <summary>
        /// The list is created with the object, so getChannels never returns null. It hands back
        /// the live list, so any change a caller makes to it shows up in this Countries object.
        /// </summary>
        private ArrayList arrChannels = new ArrayList();

        public string Name
        {
            get { return Country; }
            set { Country = value; }
        }

        /// <summary>
        /// Each call appends a new entry even if one with the same name or URL is already present,
        /// so the list keeps the order in which the calls were made.
        /// </summary>
        public void addChannel(string strName, string strURL, string strType, string strSpeed, string strInfo, string strWebsite, int intCounter, int intMedia)
        {
            Channels chan = new Channels();
            chan.Name = strName;
            chan.URL = strURL;
            chan.Type = strType;
            chan.Speed = strSpeed;
            chan.Info = strInfo;
            chan.Website = strWebsite;
            chan.Counter = intCounter;
            chan.Media = intMedia;
            arrChannels.Add(chan);
        }
        public ArrayList getChannels()
        {
            return arrChannels;
        }
    }
}
