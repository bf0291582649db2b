/*
 * Stores one feed entry keyed by its numeric FeedID and projects it into a FeedContext for
 * display. The projection starts closed, inverts Read into Unread, formats ReleaseDate through
 * FormatYmd422 with an empty-string argument, and drops blank visual entries.
 */
using Lip.Player.Model.Core;
using Lip.Player.Util;
using MessagePack;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;

namespace Lip.Player.Model
{
    [MessagePackObject]
    public class FeedData : IKeiedDataModel
    {
        [IgnoreMember, JsonIgnore]
        public string Key { get => $"{FeedID}"; }

        [Key(0)]
        public long FeedID { get; set; }
        [Key(1)]
        public string Title { get; set; }
        [Key(2)]
        public string Text { get; set; }
        [Key(3)]
        public string LinkedURL { get; set; }
        [Key(4)]
        public List<string> Visual { get; set; }
        [Key(5)]
        public DateTime? ReleaseDate { get; set; }

        [Key(6)]
        public bool Read { get; set; }

        [Key(7)]
        public bool IsLocal { get; set; }

        /// <summary>
        /// Each read builds a new FeedContext, so setting IsOpen or Unread on it changes neither
        /// this FeedData nor later reads. Visual entries that are null, empty or whitespace are
        /// dropped, so ["a.png", " "] becomes ["a.png"].
        /// </summary>
        [IgnoreMember]
        public FeedContext Context => new FeedContext
        {
            FeedID = FeedID,
            IsOpen = false,
            Unread = !Read,
            Title = Title,
            Text = Text,
            Date = ReleaseDate.FormatYmd422(""),
            Visual = Visual.Where(v => !string.IsNullOrWhiteSpace(v)).ToList(),
        };
    }


    /// <summary>
    /// A plain mutable holder with no serialization attributes, filled from FeedData.Context.
    /// </summary>
    public class FeedContext
    {
        public long FeedID { get; set; }
        public bool IsOpen { get; set; }
        public bool Unread { get; set; }
        public List<string> Visual { get; set; }
        public string Title { get; set; }
        public string Text { get; set; }
        public string Date { get; set; }

    }
}
