/*
 * Builds an in-memory library from a VirtualDJ history file, a VirtualDJ XML database, recursive
 * MP3 directory scans and a plain-text store of saved paths, and fills MainForm's lists and labels
 * from it. All sources resolve names through GetRealFilename and GetSongByFilename and insert at
 * the BinarySearch insertion point, keeping songs sorted by file name with one Song per name.
 * ReadVDJHistory creates sessions and links adjacent history lines through PlaybackInformation
 * SongIn and SongOut, which combos, combo points, song details and path finding walk. Counter
 * fields feed UpdateLibraryInfo and are reset by ClearSongs; UpdateCombos shows what CompileCombos
 * last built.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Reflection;
using System.Xml;
using System.IO;
using Microsoft.Win32;

namespace VelbeVel
{
    public class Buddy
    {
        /// <summary>
        /// Orders songs by Filename with string.CompareTo, which is culture-sensitive.
        /// GetSongByFilename, AddSong and every insert in the readers use this same ordering, and
        /// List.BinarySearch only gives correct answers while songs is sorted by it. A null
        /// Filename on x throws; the field starts as "".
        /// </summary>
        public class SongComparer : IComparer<Song>
        {
            public int Compare(Buddy.Song x, Buddy.Song y)
            {
                return x.Filename.CompareTo(y.Filename);
            }
        }

        /// <summary>
        /// One play session read from the history file. ReadVDJHistory sets Date from the header
        /// line, EndTime from the header's day plus the time of the session's first entry, and
        /// StartTime from the time of its last entry, so StartTime holds the earlier time when
        /// entries run from newest to oldest.
        /// </summary>
        public class Session
        {
            private DateTime date;

            public DateTime Date
            {
                get { return date; }
                set { date = value; }
            }

            private DateTime start_time;

            public DateTime StartTime
            {
                get { return start_time; }
                set { start_time = value; }
            }

            private DateTime end_time;

            public DateTime EndTime
            {
                get { return end_time; }
                set { end_time = value; }
            }


            /// <summary>
            /// Ticks of EndTime minus ticks of StartTime, clamped so that a negative span gives
            /// TimeSpan.Zero. Example: EndTime 23:40 and StartTime 22:30 on the same day give
            /// 01:10:00; swapped, they give 00:00:00.
            /// </summary>
            public TimeSpan Length
            {
                get {
                    long start = start_time.Ticks;
                    long end = end_time.Ticks;
                    long length = end - start;

                    if (length < 0)
                    {
                        return new TimeSpan();
                    }
                    else
                    {
                        return new TimeSpan(length);
                    } 
                }
            }
        }

        /// <summary>
        /// One track, keyed by its bare file name. Location holds a full path once a scan, AddSong
        /// with a rooted path or the persistent store has found the file, and stays "" otherwise;
        /// the result views colour rows by that test. The BPM and length fields keep the raw
        /// database numbers and convert them on read using SampleRate.
        /// </summary>
        public class Song
        {
            /// <summary>
            /// One appearance of a song in the history. SongOut is the song on the entry read just
            /// before it in the same session, SongIn the song on the entry read just after it;
            /// either is null at a session's edges. StartTime is the entry's time after the
            /// midnight adjustment, and Session is the session it was read under.
            /// </summary>
            public class PlaybackInformation
            {
                private DateTime start_time;

                public DateTime StartTime
                {
                    get { return start_time; }
                    set { start_time = value; }
                }

                /// <summary>
                /// The previous entry's start minus this playback's start, stored only when that
                /// gap lies strictly between zero and 120 minutes; otherwise it stays
                /// TimeSpan.Zero. The first entry of a session never gets one.
                /// </summary>
                private TimeSpan min_playtime;

                public TimeSpan MinPlayTime
                {
                    get { return min_playtime; }
                    set { min_playtime = value; }
                }

                private Song song_out;

                public Song SongOut
                {
                    get { return song_out; }
                    set { song_out = value; }
                }

                private Song song_in;

                public Song SongIn
                {
                    get { return song_in; }
                    set { song_in = value; }
                }

                private Session session;
                public Session Session
                {
                    get { return session; }
                    set { session = value; }
                }
            }

            /// <summary>
            /// Bare file name without directory. It is the sort and lookup key, so changing it on a
            /// song already in the list breaks the order that BinarySearch relies on.
            /// </summary>
            private string filename = "";

            public string Filename
            {
                get { return filename; }
                set { filename = value; }
            }

            /// <summary>
            /// Full path to the file on disk, or "" while the file has not been located. The views
            /// and counters test against "" rather than null.
            /// </summary>
            private string location = "";

            public string Location
            {
                get { return location; }
                set { location = value; }
            }

            /// <summary>
            /// Samples per second used to convert the raw BPM and length values. None of the
            /// readers here set it, so conversions use 44100 unless SampleRate is assigned.
            /// </summary>
            private int sample_rate = 44100;

            /// <summary>
            /// Turns a raw value into beats per minute as sample_rate / bpm * 60, truncated toward
            /// zero by the int cast. Example: raw 22050 at 44100 gives 44100 / 22050 * 60 = 120;
            /// raw 20000 gives 132.3, truncated to 132. The BPM getter only calls it when bpm &gt;
            /// 0.
            /// </summary>
            public static int CalcBPM(int bpm, int sample_rate)
            {
                float s_per_min = 60;
                return (int)((float)sample_rate / (float)bpm * s_per_min);
            }

            /// <summary>
            /// Same formula without truncation, so raw 20000 at 44100 gives about 132.3. ReadBPM
            /// compares values of this form to spot a changed BPM.
            /// </summary>
            public static float CalcPreciseBPM(int bpm, int sample_rate)
            {
                float s_per_min = 60;
                return (float)sample_rate / (float)bpm * s_per_min;
            }

            /// <summary>
            /// Raw number from the database Bpm attribute. 0 means none has been read, and both
            /// getters report 0 for any value of 0 or below.
            /// </summary>
            private int bpm = 0;

            public int BPM
            {
                get { 
                    if(bpm > 0)
                        return CalcBPM(bpm, sample_rate);
                    else
                        return 0;
                }
                set { bpm = value; }
            }

            public float PreciseBPM
            {
                get { 
                    if(bpm > 0)
                        return CalcPreciseBPM(bpm, sample_rate); 
                    else
                        return 0;
                }
            }

            public int SampleRate
            {
                get { return sample_rate; }
                set { sample_rate = value; }
            }

            /// <summary>
            /// Raw SongLength attribute from the database; the getter divides it by the sample rate
            /// and multiplies by 60 to get whole seconds.
            /// </summary>
            private int song_length = 0;

            public int SongLength
            {
                // Example: raw 44100 at 44100 gives 60 seconds; raw 220500 gives 5 * 60 = 300. The
                // float result is truncated by the int cast.
                get { return (int)((float)song_length / (float)sample_rate * (float)60.0); }
                set { song_length = value; }
            }

            public TimeSpan SongTime
            {
                // Wraps SongLength seconds in a TimeSpan; the constructor carries seconds above 59
                // into minutes, so 300 shows as 00:05:00.
                get { return new TimeSpan(0, 0, SongLength); }
            }

            private int volume = 0;

            public int Volume
            {
                get { return volume; }
                set { volume = value; }
            }

            /// <summary>
            /// Only ReadVDJHistory adds entries here, one for each history entry naming this song,
            /// in file order.
            /// </summary>
            private List<PlaybackInformation> playbacks = new List<PlaybackInformation>();

            public List<PlaybackInformation> Playbacks
            {
                get { return playbacks; }
                set { playbacks = value; }
            }

            /// <summary>
            /// Sum of MinPlayTime over all playbacks; with no playbacks, or only zero gaps, it is
            /// TimeSpan.Zero. Example: gaps of 30 and 40 minutes give 01:10:00.
            /// </summary>
            public TimeSpan TotalMinPlayTime
            {
                get
                {
                    if (playbacks.Count > 0)
                    {
                        TimeSpan ret = new TimeSpan();
                        foreach (PlaybackInformation pi in playbacks)
                        {
                            ret += pi.MinPlayTime;
                        }

                        return ret;
                    }
                    else
                    {
                        return new TimeSpan();
                    }
                }
            }

            public Song TopOut
            {
                get
                {
                    return new Song();
                }
            }

            public Song TopIn
            {
                get
                {
                    return new Song();
                }
            }

            /// <summary>
            /// Scratch value written by UpdateResultsView: the song's combo points measured from
            /// the last selected song, or 0 when combo points are off. Shown in the results list.
            /// </summary>
            private float internal_combo_points = 0.0f;

            public float InternalComboPoints
            {
                get { return internal_combo_points; }
                set { internal_combo_points = value; }
            }

            /// <summary>
            /// Scratch count written by UpdateResultsView: all playbacks by default, or only those
            /// lying in checked sessions when the session filter is on.
            /// </summary>
            private int internal_playbacks = 0;

            public int InternalPlaybacks
            {
                get { return internal_playbacks; }
                set { internal_playbacks = value; }
            }

            /// <summary>
            /// Reports whether any playback of song has song_2 as the song played before or after
            /// it, compared by reference. Only song's own playbacks are checked; because
            /// ReadVDJHistory sets the link on both songs of each transition, history-built data
            /// gives the same answer with the arguments swapped.
            /// </summary>
            public static bool HasComboWith(Song song, Song song_2)
            {
                bool result = false;

                foreach (Song.PlaybackInformation pi 
                    in song.Playbacks)
                {
                    if (pi.SongIn == song_2 ||
                        pi.SongOut == song_2)
                    {
                        result = true;
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// An unordered pair of songs seen next to each other in the history. GetCombo matches
        /// SongA and SongB in either order, so one Combo stands for both directions.
        /// </summary>
        public class Combo
        {
            private Song song_a;

            public Song SongA
            {
                get { return song_a; }
                set { song_a = value; }
            }
	
            private Song song_b;

            public Song SongB
            {
                get { return song_b; }
                set { song_b = value; }
            }

            /// <summary>
            /// Starts at 0 when CompileCombos creates the combo and rises by one on each later
            /// sighting of the pair.
            /// </summary>
            private int usage_counter;

            public int UsageCounter
            {
                get { return usage_counter; }
                set { usage_counter = value; }
            }
	
        }

        /// <summary>
        /// History statistics: every entry read, entries whose song was new to the list, session
        /// headers, and whether a history file was read.
        /// </summary>
        int history_songs = 0;
        int history_unique_songs = 0;
        int history_sessions = 0;
        bool history_found = false;

        /// <summary>
        /// Database statistics filled by ReadVDJDatabase and its helpers. vdj_songs is the whole
        /// song count right after the database is read, so it includes songs that came from the
        /// history.
        /// </summary>
        bool db_found = false;
        int vdj_songs = 0;
        int db_songs = 0;
        int db_history_songs = 0;
        int db_new_songs = 0;
        int db_bpms = 0;
        int db_unique_bpms = 0;
        int db_differing_bpms = 0;
        int db_song_lengths = 0;

        /// <summary>
        /// Scan statistics from ScanFiles and LoadPersistentStore. They add up across calls until
        /// ClearSongs resets them.
        /// </summary>
        int mp3s_found = 0;
        int dirs_found = 0;
        int located_mp3s = 0;
        int located_duplicates = 0;
        int unlocated_mp3s = 0;

        /// <summary>
        /// Built by CompileCombos from the playback links, and read by GetCombo and UpdateCombos.
        /// </summary>
        List<Combo> combos = new List<Combo>();

        public List<Combo> Combos
        {
            get { return combos; }
            set { combos = value; }
        }

        /// <summary>
        /// Every insertion here goes to the point BinarySearch returns under SongComparer, and
        /// GetSongByFilename depends on that order. Adding songs any other way makes lookups miss
        /// and lets one name appear twice.
        /// </summary>
        List<Song> songs = new List<Song>();
        List<Session> sessions = new List<Session>();

        public List<Song> Songs
        {
            get { return songs; }
        }

        public List<Session> Sessions
        {
            get { return sessions; }
        }

        /// <summary>
        /// Settings object from the form. RescanFiles and UpdateLibraryDirectoriesBox read
        /// LibraryDirectories, UpdateDrives reads LibraryDrives, UpdateResultsView reads
        /// ComboPointsIterations, and FindVirtualDJDirectory writes VdjHome.
        /// </summary>
        MainForm.Configuration config;

        public Buddy(MainForm.Configuration config)
        {
            this.config = config;
        }

        /// <summary>
        /// Swaps the settings reference; later calls read the new object, but nothing already read,
        /// such as scanned directories, is redone.
        /// </summary>
        public void UpdateConfig(MainForm.Configuration config)
        {
            this.config = config;
        }

        /// <summary>
        /// Reads the Home Folder value under HKEY_LOCAL_MACHINE\Software\VirtualDJ, opened
        /// read-only. Returns "" when the key or value is missing, and only a non-empty result is
        /// copied into config.VdjHome, so an earlier VdjHome survives a failed lookup.
        /// </summary>
        public string FindVirtualDJDirectory()
        {
            RegistryKey rKey = Registry.LocalMachine;
            string ret = "";
            rKey = rKey.OpenSubKey("Software\\VirtualDJ", false);
            if (rKey != null)
            {
                ret = (string)rKey.GetValue("Home Folder", "");
                if (ret != "")
                {
                    config.VdjHome = ret;
                }
                rKey.Close();
            }
            return ret;
        }

        /// <summary>
        /// Turns a name stored as a pipe followed by hex digits back into text; any other string
        /// comes back unchanged. Each group of four hex digits gives two bytes in order, and the
        /// bytes are decoded as UTF-16 little-endian (Encoding.Unicode). Example: "|41004200" gives
        /// bytes 41 00 42 00, which decode to "AB".
        /// </summary>
        private string GetRealFilename(string filename)
        {
            string ret = filename;
            if (filename.StartsWith("|"))
            {
                string hex = filename.Substring(1);
                // Two hex digits per byte. A hex part whose length is not a multiple of four makes
                // Substring throw, and a non-hex digit makes byte.Parse throw FormatException; of
                // the callers, only the database path runs inside a try, in ReadFromXml.
                byte[] bytes = new byte[hex.Length / 2];
                // i walks the hex text in steps of four and i / 2 is the matching byte index, so i
                // = 4 fills bytes 2 and 3.
                for (int i = 0; i < hex.Length; i += 4)
                {
                    string firstbyte = hex.Substring(i, 2);
                    byte firstbyteval = byte.Parse(firstbyte, System.Globalization.NumberStyles.AllowHexSpecifier);
                    string secondbyte = hex.Substring(i + 2, 2);
                    byte secondbyteval = byte.Parse(secondbyte, System.Globalization.NumberStyles.AllowHexSpecifier);
                    bytes[i/2] = firstbyteval;
                    bytes[i/2 + 1] = secondbyteval;
                }
                ret = Encoding.Unicode.GetString(bytes);
            }

            return ret;
        }

        /// <summary>
        /// Finds the listed song with the same bare file name, or returns null. The argument may be
        /// an encoded database name, a full path or a bare name: it is decoded, cut to its file
        /// name and searched for, so two files with the same name in different folders resolve to
        /// one Song.
        /// </summary>
        public Song GetSongByFilename(  string filename )
        {
            // convert the vdj database path in to a normal windows path
            string real_filename = GetRealFilename(filename);
            
            Song s = new Song();
            s.Filename = Path.GetFileName(real_filename);
            // Needs songs sorted by SongComparer; a non-negative index is an exact match. A fresh
            // comparer is made on each call.
            int index = songs.BinarySearch(s, new SongComparer());
            if (index >= 0)
            {
                return songs[index];
            }
            else
            {
                return null;
            }
        }

        private int GetInsertionPoint(Song s)
        {
            SongComparer sc = new SongComparer();

            if (songs.Count == 0)
            {
                return 0; // since there is no spot where we could insert
            }
            else
            {
                
                // first compare with first and last
                if (songs.Count == 1)
                {
                    int first_compare = sc.Compare(s, songs[0]);
                    if (first_compare < 0)
                    {
                        return 0;
                    }
                    else
                    {
                        return 1;
                    }
                }
                else
                {
                    int index = (songs.Count-1) / 2;
                    int compare = sc.Compare(s, songs[index]);

                    int step = 0;
                    bool found = false;

                    if (compare > 0)
                    {
                        found = true;
                        step = songs.Count - 1;
                        
                    }
                    else
                    {
                        step = 0;
                    }

                    bool done = true;
                    while (done)
                    {
                        compare = sc.Compare(s, songs[index]);

                                                
                        if (  (found && compare < 0) ||
                                (!found && compare > 0) ||
                                (  index == step ) )
                        {
                            break;
                        }

                        if (found)
                        {
                            if (step - index == 1)
                            {
                                index = step;
                            }
                            else
                            {
                                index += (step - index) / 2;
                            }
                        }
                        else
                        {
                            if (index == 1)
                            {
                                index = 0;
                            }
                            else
                            {
                                index -= index / 2;
                            }
                        }
                    }

                    return index;

                }
                
            }

            

        }



        /// <summary>
        /// Returns the song for a name, creating and inserting it when missing, and records the
        /// name as Location when it is a rooted path. A bare or relative name leaves any existing
        /// Location as it was. LoadPersistentStore feeds it the saved full paths.
        /// </summary>
        public Song AddSong(string filename)
        {
            // convert the vdj database path in to a normal windows path
            string real_filename = GetRealFilename(filename);

            // check if we already have the song in our song list
            Song song = GetSongByFilename(real_filename);

            if (song == null)
            {
                song = new Song();
                song.Filename = Path.GetFileName(real_filename);

                // we dont have the song , so add it
                
                
                // insert sorted : ) (for faster searching and recognizing :p)
                int index = songs.BinarySearch(song, new SongComparer());
                
                // A negative result is the bitwise complement of the position of the first larger
                // name, so ~index is where the new song keeps the order. Example: names [a, c] and
                // new b give -2, and ~(-2) = 1.
                if (index < 0)
                {
                    // is in form of ( ~index ) for an empty spot
                    index = ~index;
                    // insert into the list
                    songs.Insert(index, song);
                }
                else
                {
                    // in theory we should never hit here
                    System.Console.WriteLine("error adding song.");
                }
            }

            if (Path.IsPathRooted(real_filename))
            {
                song.Location = real_filename;
            }

            return song;
        }

        /// <summary>
        /// Parses the history file into sessions and playbacks. A line starting with the session
        /// prefix opens a new session; every other line that is not empty and not the dash rule is
        /// a "time - name" entry. Each entry appends a PlaybackInformation to its song, linked to
        /// the previous entry's song, and the time math treats each entry as earlier than the one
        /// above it. A missing file leaves history_found false; reading the same file twice adds
        /// its sessions and playbacks again.
        /// </summary>
        public void ReadVDJHistory(string filename, MainForm form1)
        {
            // Control.Invoke runs the lambda on the form's thread and waits for it, so the label
            // is set before work continues; on that thread already, the label is set directly. The
            // same pattern recurs through the rest of the class.
            if (form1.InvokeRequired)
            {
                form1.Invoke(
                    new MethodInvoker(() =>
                    {
                        form1.status_label.Text = "Reading VirtualDJ History";
                    })
                );
            }
            else
            {
                form1.status_label.Text = "Reading VirtualDJ History";
            }

            if (!File.Exists(filename))
                return;

            string session_prefix = "VirtualDJ History - ";

            Song last_song = null;
            // Read with the system's default ANSI code page, with every line held in memory at
            // once.
            string[] lines = File.ReadAllLines(filename, Encoding.Default);

            // Placeholder session for entries before the first header; it is not added to
            // sessions, and its MinValue date is what such entries would be built on.
            Session session = new Session();
            session.Date = DateTime.MinValue;
            session.EndTime = DateTime.MinValue;
            session.StartTime = DateTime.MinValue;

            // MaxValue marks that no entry has been read yet in this session, which turns off the
            // midnight check for a session's first entry.
            DateTime previous_time = DateTime.MaxValue;

            bool first_song_in_session = true;
            bool is_past_midnight = false;

            foreach (string line in lines)
            {
                if (line.StartsWith(session_prefix))
                {
                    // A session that got no entries is taken back out of sessions before the next
                    // one starts, so a header without entries leaves no session behind.
                    if(first_song_in_session)
                    {
                        // we have a session with 0 songs in it, its safe to remove
                        if (!sessions.Remove(session))
                        {
                            System.Console.WriteLine("removing of empty session failed.");
                        }
                    }

                    // Closes the session being left: its StartTime becomes the time of its last
                    // entry. This has to run before session is replaced below.
                    session.StartTime = previous_time;
                    string datetime_string = line.Substring(session_prefix.Length);
                    // DateTime.Parse uses the current culture and throws FormatException on text
                    // it cannot read; ReadVDJHistory has no try, so one bad header stops the whole
                    // read.
                    DateTime session_start = DateTime.Parse(datetime_string);

                    session = new Session();

                    session.Date = session_start;
                    session.StartTime = session_start;
                    session.EndTime = session_start;

                    sessions.Add(session);

                    // Per-session state is reset: no previous time, no previous song and no
                    // midnight shift, so links and gaps never cross a header.
                    previous_time = DateTime.MaxValue;
                    last_song = null;

                    is_past_midnight = false;
                    history_sessions++;

                    first_song_in_session = true;
                }
                else if(!line.StartsWith("------------------------------") && !line.Equals(""))
                {
                    // Splits "time - name" at the first dash: the time is everything before the
                    // space ahead of the dash, the name everything after the space behind it.
                    // Example: "21:15 - track.mp3" has its dash at 6, giving time "21:15" and name
                    // "track.mp3". A line without a dash gives -1 and the time Substring throws.
                    int time_index = line.IndexOf("-");
                    string name = line.Substring(time_index + 2);
                    string hour_string = line.Substring(0, time_index - 1);
                    DateTime hour = DateTime.Parse(hour_string);

                    // Only the time of day is kept from the parsed text and placed on the header's
                    // day; milliseconds are dropped.
                    hour = new DateTime(session.Date.Year, session.Date.Month, session.Date.Day, hour.Hour, hour.Minute, hour.Second, 0);


                    // we check if it is past midnight
                    if (previous_time != DateTime.MaxValue)
                    {
                        // The day is taken to have rolled back when the previous entry was before
                        // noon and this one is after noon, for example 00:20 then 23:50. Hour 12
                        // counts on neither side. Once set, the flag holds for the rest of the
                        // session.
                        if (previous_time.Hour >= 0 && previous_time.Hour < 12 &&
                            hour.Hour <= 23 && hour.Hour > 12)
                        {
                            is_past_midnight = true;
                        }
                    }

                    if (is_past_midnight)
                    {
                        // Moves the entry to the day before the header's day at the same hour and
                        // minute, dropping seconds. With the header on day D, 23:50 becomes D-1 at
                        // 23:50, so the gap to a previous 00:20 on D is 30 minutes.
                        DateTime past_midnight = session.Date.Date;
                        past_midnight = past_midnight.AddDays(-1);
                        past_midnight = past_midnight.AddHours(hour.Hour);
                        past_midnight = past_midnight.AddMinutes(hour.Minute);
                        hour = past_midnight;
                    }

                    if (last_song == null)
                    {
                        // the session ends on the header's day at the time of this first line

                        session.EndTime = session.Date.Date;
                        session.EndTime = session.EndTime.AddHours(hour.Hour);
                        session.EndTime = session.EndTime.AddMinutes(hour.Minute);
                    }

                    
                    // Decodes an encoded name so that history and database spellings of one file
                    // meet on the same bare name.
                    name = GetRealFilename(name);

                    // Same find-or-insert as AddSong, except that Location is not set even when
                    // the name is a full path.
                    Song song = GetSongByFilename(name);
                    if(song == null)
                    {
                        song = new Song();
                        song.Filename = Path.GetFileName(name);

                        // insert song sorted into the list
                        int index = songs.BinarySearch(song, new SongComparer());
                        if (index < 0)
                        {
                            // add it
                            index = ~index;
                            songs.Insert(index, song);
                        }
                        else
                        {
                            // we should never hit here theoretically
                            System.Console.WriteLine("error adding song.");
                        }

                        // Counts songs first added to the list by this reader; a song already
                        // added by the database, a scan or an earlier entry is not counted.
                        history_unique_songs++;
                    }

                    // Counts every entry, including repeats of one song.
                    history_songs++;

                    Song.PlaybackInformation pi = new Song.PlaybackInformation();

                    if (last_song != null)
                    {
                        // The previous song's newest playback is the one added for the entry just
                        // above, since each entry appends one playback before the next is read.
                        if (last_song.Playbacks.Count > 0)
                        {
                            Song.PlaybackInformation pi_temp =
                                last_song.Playbacks[last_song.Playbacks.Count - 1];

                            // Gap = previous entry's start minus this entry's start. Example:
                            // 23:40 above and 23:10 here give 30 minutes, stored as this
                            // playback's MinPlayTime.
                            TimeSpan time_diff = pi_temp.StartTime - hour;

                            // Only gaps of more than zero and less than two hours count as play
                            // time.
                            if (time_diff.TotalMinutes < 120 && time_diff.TotalMinutes > 0)
                            {
                                pi.MinPlayTime = time_diff;
                            }

                            

                            // Links both ways: the previous playback points forward to this song
                            // and the new playback points back to the previous song, so
                            // CompileCombos sees each transition from both songs.
                            pi_temp.SongIn = song;
                        }
                        pi.SongOut = last_song;
                    }

                    // The session reference lets the session filter, the session view and the song
                    // details pick playbacks by identity.
                    pi.Session = session;
                    pi.StartTime = hour;

                    song.Playbacks.Add(pi);

                    first_song_in_session = false;
                    last_song = song;
                    previous_time = hour;
                }
            }

            // The last session read gets the time of its last entry as StartTime, the same step a
            // header performs for the session before it.
            session.StartTime = previous_time;

            history_found = true;
        }

        /// <summary>
        /// Sets the status label twice, for reading and then parsing, and hands the whole file text
        /// to ReadFromXml. A missing file returns early with db_found and vdj_songs unchanged.
        /// </summary>
        public void ReadVDJDatabase(string filename, MainForm form1)
        {
            if (form1.InvokeRequired)
            {
                form1.Invoke(
                    new MethodInvoker(() =>
                    {
                        form1.status_label.Text = "Reading VirtualDJ Database";
                    })
                );
            }
            else
            {
                form1.status_label.Text = "Reading VirtualDJ Database";
            }

            if (!File.Exists(filename))
                return;
            
            // Read as one string with the default ANSI code page; XmlDocument then parses that
            // string, so an encoding named in the XML declaration plays no part in decoding the
            // bytes.
            string filecontents = File.ReadAllText(filename, Encoding.Default);

            if (form1.InvokeRequired)
            {
                form1.Invoke(
                    new MethodInvoker(() =>
                    {
                        form1.status_label.Text = "Parsing VirtualDJ Database";
                    })
                );
            }
            else
            {
                form1.status_label.Text = "Parsing VirtualDJ Database";
            }

            // A file that fails to parse is not counted as found, though the songs read before the
            // failure stay.
            db_found = ReadFromXml(filecontents);

            // Total of all songs known after the database pass, whatever their source;
            // UpdateLibraryInfo divides by it.
            vdj_songs = songs.Count;
        }

        /// <summary>
        /// Loads the text and reads each top-level element named VirtualDJ_Database, compared
        /// case-insensitively. Any exception from loading or from reading songs, such as a bad
        /// number or hex name, is logged and turns into false, after the songs read up to that
        /// point have been added.
        /// </summary>
        private bool ReadFromXml(string xml)
        {
            XmlDocument d = new XmlDocument();

            try
            {
                d.LoadXml(xml);

                // The XPath "/" selects the document node itself, so the outer loop runs once and
                // its children are the declaration, any comments and the root element.
                XmlNodeList nodes = d.SelectNodes("/");
                foreach (XmlNode node in nodes)
                {
                    if (node.HasChildNodes)
                    {
                        foreach (XmlNode node2 in node.ChildNodes)
                        {
                            if (node2.Name.Equals(
                                "VirtualDJ_Database",
                                StringComparison.CurrentCultureIgnoreCase))
                            {
                                ReadDatabase(node2);

                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                System.Console.WriteLine("error reading xml: " + e.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Passes each direct child named song, compared case-insensitively, to ReadSong; other
        /// children are skipped.
        /// </summary>
        private void ReadDatabase(XmlNode node)
        {
            if (node.HasChildNodes)
            {
                foreach (XmlNode node2 in node.ChildNodes)
                {
                    if (node2.Name.Equals(
                        "song",
                        StringComparison.CurrentCultureIgnoreCase))
                    {
                        ReadSong(node2);

                    }
                }
            }
        }

        /// <summary>
        /// Finds or creates the song named by the FileName attribute, counts it, then reads its
        /// Infos, BPM and FAME children into it. Without a FileName attribute the path stays "",
        /// which yields a song with an empty name.
        /// </summary>
        private void ReadSong(XmlNode node)
        {
            string path = "";
            // Attribute names are compared case-insensitively; if several match, the last one
            // wins.
            foreach (XmlAttribute attribute in node.Attributes)
            {
                if (attribute.Name.Equals("FileName", StringComparison.CurrentCultureIgnoreCase))
                {
                    path = attribute.Value;
                }
            }

            path = GetRealFilename(path);

            Song song = GetSongByFilename(path);
            // A name not yet listed counts as new to the database; one already listed counts as
            // already in history, which also covers names added by a scan or by an earlier song
            // element.
            if (song == null)
            {
                song = new Song();
                song.Filename = Path.GetFileName(path);

                // insert song sorted into the list
                int index = songs.BinarySearch(song, new SongComparer());
                if (index < 0)
                {
                    // add it
                    index = ~index;
                    songs.Insert(index, song);
                }
                else
                {
                    // we should never hit here theoretically
                    System.Console.WriteLine("error adding song.");
                }

                db_new_songs++;
            }
            else
            {
                // count the songs that are already in history
                db_history_songs++;
            }


            // count the songs of the database
            db_songs++;

            // Children are read in document order, so a later Infos, BPM or FAME element
            // overwrites what an earlier one stored.
            if (node.HasChildNodes)
            {
                foreach (XmlNode node2 in node.ChildNodes)
                {
                    if (node2.Name.Equals(
                        "Infos",
                        StringComparison.CurrentCultureIgnoreCase))
                    {
                        ReadInfos(node2, song);
                    }

                    if (node2.Name.Equals(
                        "BPM",
                        StringComparison.CurrentCultureIgnoreCase))
                    {
                        ReadBPM(node2, song);
                    }

                    if (node2.Name.Equals(
                        "FAME",
                        StringComparison.CurrentCultureIgnoreCase))
                    {
                        ReadFAME(node2, song);
                    }
                }

            }
        }

        /// <summary>
        /// Reads the Bpm attribute as a raw integer, where int.Parse throws on anything else, and
        /// updates the counters before storing it. The checks use the song's old value: no BPM yet
        /// counts as unique, a different converted value counts as differing, and db_bpms counts
        /// every Bpm read.
        /// </summary>
        private void ReadBPM(XmlNode node, Song song)
        {
            foreach (XmlAttribute attribute in node.Attributes)
            {
                if (attribute.Name.Equals("Bpm", StringComparison.CurrentCultureIgnoreCase))
                {
                    int new_bpm = int.Parse(attribute.Value);
                    // Example at 44100: an old raw 22050 (120 BPM) and a new 20000 (about 132.3)
                    // differ, so db_differing_bpms rises; a second 22050 would raise only db_bpms.
                    if (song.BPM == 0)
                    {
                        db_unique_bpms++;
                    }
                    else if (Song.CalcPreciseBPM(new_bpm, song.SampleRate) != song.PreciseBPM)
                    {
                        db_differing_bpms++;
                    }


                    db_bpms++;
                    song.BPM = new_bpm;
                }
            }
        }

        /// <summary>
        /// Stores the Volume attribute of a FAME element in Song.Volume; a non-integer value throws
        /// inside ReadFromXml's try.
        /// </summary>
        private void ReadFAME(XmlNode node, Song song)
        {
            foreach (XmlAttribute attribute in node.Attributes)
            {
                if (attribute.Name.Equals("Volume", StringComparison.CurrentCultureIgnoreCase))
                {
                    song.Volume = int.Parse(attribute.Value);
                }
            }
         }

        /// <summary>
        /// Stores the raw SongLength attribute and counts it; the number is converted to seconds
        /// only when SongLength is read back.
        /// </summary>
        private void ReadInfos(XmlNode node, Song song)
        {
            
            foreach (XmlAttribute attribute in node.Attributes)
            {
                if (attribute.Name.Equals(
                    "SongLength",
                    StringComparison.CurrentCultureIgnoreCase))
                {
                    song.SongLength = int.Parse(attribute.Value);
                    db_song_lengths++;
                }
            }
        }

        /// <summary>
        /// Walks a directory tree for *.mp3 files, sets each file's Location, and creates songs for
        /// names not yet known. A directory that cannot be listed is logged and skipped together
        /// with its subtree, and none of its counters change.
        /// </summary>
        public void ScanFiles(  string path, MainForm form1)
        {
            if (form1.InvokeRequired)
            {
                form1.Invoke(
                    new MethodInvoker(() =>
                    {
                        form1.status_label.Text = "Scanning directory: " + path;
                    })
                );
            }
            else
            {
                form1.status_label.Text = "Scanning directory: " + path;
            }

            string[] subdirs;
            string[] mp3s;
            try
            {
                // Both lists are taken before any processing, so one failure skips the whole
                // directory. A three-letter extension pattern in Directory.GetFiles also matches
                // longer extensions that begin with .mp3.
                subdirs = Directory.GetDirectories(path);
                mp3s = Directory.GetFiles(path, "*.mp3");
            }
            catch (Exception e)
            {
                System.Console.WriteLine("cant read directory (" + e.Message + "): " + path);
                return;
            }
            
            // Songs are matched by bare file name, so the same name in two folders is one song and
            // the folder scanned later supplies the Location.
            foreach (string mp3 in mp3s)
            {
                // check if we have it already
                string filename = Path.GetFileName(mp3);

                // ... check if we have it already
                Song song = GetSongByFilename(filename);

                // New songs get their path but do not raise located_mp3s; only songs already
                // listed count, as located when they had no path yet and as duplicates when they
                // already held one.
                if (song == null)
                {
                    // if we dont have it create it
                    song = new Song();
                    song.Filename = filename;

                    // insert song sorted into the list
                    int index = songs.BinarySearch(song, new SongComparer());
                    if (index < 0)
                    {
                        // add it
                        index = ~index;
                        songs.Insert(index, song);
                    }
                    else
                    {
                        // we should never hit here theoretically
                        System.Console.WriteLine("error adding song.");
                    }
                }
                else if (song.Location != "")
                {
                    located_duplicates++;
                }
                else
                {
                    located_mp3s++;
                }

                song.Location = mp3;
            }
            // Adds this directory's own files and direct subdirectories; each subdirectory adds
            // its own when the recursion reaches it.
            mp3s_found += mp3s.Length;
            dirs_found += subdirs.Length;

            foreach (string subdir in subdirs)
            {
                // Directory.GetDirectories returns full paths, and Path.Combine returns its second
                // argument when that is rooted, so subdir is passed on unchanged.
                ScanFiles(Path.Combine(path, subdir), form1);
            }
            // Recounted after every directory, nested calls included, so the value left by the top
            // call covers the whole list; the full pass over songs runs once per directory
            // visited.
            unlocated_mp3s = 0;
            foreach (Song s in songs)
            {
                if (s.Location == "")
                {
                    unlocated_mp3s++;
                }
            }
        }

        /// <summary>
        /// Reports whether the root can be listed; any exception, such as a missing drive or denied
        /// access, gives false and a console message.
        /// </summary>
        public bool CheckForDrive(string root_path)
        {
            try
            {
                Directory.GetDirectories(root_path);
            }
            catch (Exception e)
            {
                System.Console.WriteLine("cant read directory(" + e.Message + ") : " + root_path);
                return false;
            }

            return true;
        }

        public void SetWindowsSounds(bool active)
        {
        }

        /// <summary>
        /// Scans every configured library directory in order. Songs and counters are not cleared
        /// first, so found totals add to earlier runs until ClearSongs resets them.
        /// </summary>
        public void RescanFiles(MainForm form1)
        {
            if (form1.InvokeRequired)
            {
                form1.Invoke(
                    new MethodInvoker(() =>
                    {
                        form1.status_label.Text = "Scanning Directories";
                    })
                );
            }
            else
            {
                form1.status_label.Text = "Scanning Directories";
            }


            foreach (string dir in config.LibraryDirectories)
            {
                ScanFiles(dir, form1);
                
            }

            if (form1.InvokeRequired)
            {
                form1.Invoke(
                    new MethodInvoker(() =>
                    {
                        form1.status_label.Text = "Scanning Directories completed";
                    })
                );
            }
            else
            {
                form1.status_label.Text = "Scanning Directories completed";
            }


        }

        /// <summary>
        /// Clears the songs and sessions and resets every counter. Combos are not cleared here.
        /// </summary>
        public void ClearSongs()
        {
            songs.Clear();
            sessions.Clear();

            history_songs = 0;
            history_unique_songs = 0;
            history_sessions = 0;
            history_found = false;

            db_found = false;
            vdj_songs = 0;
            db_songs = 0;
            db_history_songs = 0;
            db_new_songs = 0;
            db_bpms = 0;
            db_unique_bpms = 0;
            db_differing_bpms = 0;
            db_song_lengths = 0;

            mp3s_found = 0;
            dirs_found = 0;
            located_mp3s = 0;
            located_duplicates = 0;
            unlocated_mp3s = 0;
        }

        /// <summary>
        /// Linear search for the combo holding both songs in either order, by reference; null when
        /// there is none.
        /// </summary>
        public Combo GetCombo(Buddy.Song song_a, Buddy.Song song_b)
        {
            foreach (Combo c in combos)
            {
                if ((c.SongA == song_a && c.SongB == song_b) ||
                    (c.SongA == song_b && c.SongB == song_a))
                {
                    return c;
                }
            }

            return null;
        }

        /// <summary>
        /// Rebuilds combos out of every playback's SongIn and SongOut. Each history transition A to
        /// B is seen twice, from A's playback (SongIn) and from B's (SongOut): the first sighting
        /// creates the combo with UsageCounter 0 and each later one adds one. So one transition
        /// ends at 1 and n transitions of the same pair at 2n - 1. GetCombo scans all combos for
        /// every link.
        /// </summary>
        public void CompileCombos(MainForm form1)
        {
            if (form1.InvokeRequired)
            {
                form1.Invoke(
                    new MethodInvoker(() =>
                    {
                        form1.status_label.Text = "Compiling Combos";
                    })
                );
            }
            else
            {
                form1.status_label.Text = "Compiling Combos";
            }

            // Clearing first makes repeated calls rebuild the counts instead of adding to them.
            combos.Clear();

            foreach (Song s in songs)
            {
                foreach (Song.PlaybackInformation pi in s.Playbacks)
                {
                    if (pi.SongIn != null)
                    {
                        Combo c = GetCombo(s, pi.SongIn);
                        if (c != null)
                        {
                            c.UsageCounter++;
                        }
                        else
                        {
                            c = new Combo();
                            c.SongA = s;
                            c.SongB = pi.SongIn;
                            combos.Add(c);
                        }
                    }
                    if (pi.SongOut != null)
                    {
                        Combo c = GetCombo(s, pi.SongOut);
                        if (c != null)
                        {
                            c.UsageCounter++;
                        }
                        else
                        {
                            c = new Combo();
                            c.SongA = s;
                            c.SongB = pi.SongOut;
                            combos.Add(c);
                        }
                    }
                }
            }

            if (form1.InvokeRequired)
            {
                form1.Invoke(
                    new MethodInvoker(() =>
                    {
                        form1.status_label.Text = "Combos compiled";
                    })
                );
            }
            else
            {
                form1.status_label.Text = "Combos compiled";
            }
        }

        /// <summary>
        /// Parses text in the form UpdateSessionsBox writes, "long date - short time", and returns
        /// the session whose StartTime equals that date plus the parsed hour, minute and second, or
        /// null. Matching is exact equality, so the text has to carry every time component
        /// StartTime holds. Text without " - " makes Substring throw.
        /// </summary>
        public Session GetSessionFromString(string date)
        {
            int index = date.IndexOf(" - ");
            string day = date.Substring(0, index);
            string time = date.Substring(index + " - ".Length);

            // Both parts are parsed with the current culture, the same culture that formatted
            // them.
            DateTime d = DateTime.Parse(day);
            DateTime t = DateTime.Parse(time);

            d = d.AddHours(t.Hour);
            d = d.AddMinutes(t.Minute);
            d = d.AddSeconds(t.Second);

            foreach (Buddy.Session s in sessions)
            {
                if (s.StartTime == d)
                {
                    return s;
                }
            }

            return null;
        }

        /// <summary>
        /// Scores how closely compare_with is tied to src through history links. From src it
        /// follows every SongIn and SongOut of every playback, search_depth steps deep, and
        /// whenever the walk stands on compare_with it adds the remaining depth + 1, so nearer hits
        /// weigh more and each route counts separately. Example with one transition A to B: depth 1
        /// from A reaches B with 0 left, scoring 1; depth 2 reaches B with 1 left, scoring 2, then
        /// steps back to A with 0 left, adding nothing.
        /// </summary>
        public float GetComboPointsForSongCombo( Song src, Song compare_with, int search_depth)
        {
                       
            float ret = 0.0f;
            if (src == compare_with)
            {
                ret += (float)(search_depth + 1);
            }

            if (search_depth == 0)
            {
                return ret;
            }

            

            // Each level multiplies the calls: a song with k links makes k calls, so the work
            // grows roughly as k to the power of search_depth.
            foreach (Song.PlaybackInformation pi in src.Playbacks)
            {
                if (pi.SongIn != null)
                {
                    ret += GetComboPointsForSongCombo(pi.SongIn, compare_with, search_depth - 1);
                }
                if (pi.SongOut != null)
                {
                    ret += GetComboPointsForSongCombo(pi.SongOut, compare_with, search_depth - 1);
                }
            }

            return ret;
        }

        /// <summary>
        /// Fills the results list in two phases. The first walks every song through the enabled
        /// filters and either adds each match straight to the list (immediate mode) or collects it;
        /// the second, when a path is asked for, replaces the collected songs with the path found
        /// between the start and goal songs, then builds all items and adds them with one AddRange.
        /// Progress runs 0 to 50 in the first phase and 50 to 100 in the second.
        /// </summary>
        public void UpdateResultsView( MainForm form1)
        {
            if (form1.InvokeRequired)
            {
                form1.Invoke(
                    new MethodInvoker(() =>
                    {
                        form1.status_label.Text = "Updating ListView";
                        
                        form1.listview_results.Items.Clear();

                        form1.status_label.Text = "Found 0 Result(s)";
                    })
                );
            }
            else
            {
                form1.status_label.Text = "Updating ListView";

                form1.listview_results.Items.Clear();

                form1.status_label.Text = "Found 0 Result(s)";
            }

            int results = 0;
            int songs_scanned = 0;

            List<Song> song_results = new List<Song>();

            // A path calculation skips the filters, and may use every song, unless
            // use-filters-on-calc is on.
            if (!form1.filter_calc_path_box.Checked || form1.use_filters_on_calc_box.Checked)
            {
                foreach (Song song in songs)
                {
                    if (form1.InvokeRequired)
                    {
                        form1.Invoke(
                            new MethodInvoker(() =>
                            {
                                // First-half progress: scanned / count / 2 * 100. Example: 200
                                // songs with 100 scanned gives 25. It is set before songs_scanned
                                // rises, so it trails by one song.
                                form1.status_progress.Value = (int)(((float)(1.0f / (float)songs.Count) * (float)songs_scanned) / 2.0f * 100);
                            })
                        );
                    }
                    else
                    {
                        form1.status_progress.Value = (int)((((float)(1.0f / (float)songs.Count) * (float)songs_scanned) / 2.0f) * 100);
                    }

                    songs_scanned++;

                    // just to be efficient
                    if (form1.limit_results_box.Checked && results >= form1.results_box.Value)
                    {
                        // Stops collecting once the limit is reached; the check comes before the
                        // filters, so only songs that passed them count toward it.
                        break;
                    }
                    
                    // Starts at the full play count; the session filter may lower it. Songs with
                    // no playbacks are dropped when the unplayed filter or the session filter is
                    // on, because neither can match them.
                    song.InternalPlaybacks = song.Playbacks.Count;

                    // lets filter :)
                    if (( form1.filter_unplayed_box.Checked || form1.filter_sessions_activate_box.Checked)
                        && song.Playbacks.Count == 0)
                        continue;

                    // Bounds are exclusive: with 100 and 130, songs at exactly 100 or 130 BPM are
                    // dropped. Songs without a BPM report 0, so they are dropped whenever the
                    // lower bound is 0 or more.
                    if (form1.filter_bpm_box.Checked &&
                        (song.BPM <= form1.lower_bpm_box.Value || song.BPM >= form1.upper_bpm_box.Value))
                        continue;

                    if (form1.filter_not_located_box.Checked && song.Location == "")
                        continue;

                    if (form1.filter_located_box.Checked && song.Location != "")
                        continue;

                    // Points are scored from the last selected song toward this one, to the
                    // configured depth. The minimum filter compares the truncated integer, so 2.9
                    // points fail a minimum of 3.
                    if (form1.calc_combo_points_box.Checked)
                    {
                        // show combo points 
                        Song last_song_selection = form1.GetLastSelectedSong();

                        if (last_song_selection != null)
                        {
                            song.InternalComboPoints = GetComboPointsForSongCombo(last_song_selection, song,
                                config.ComboPointsIterations);
                        }


                        if (form1.filter_with_less_combo_points_box.Checked &&
                            (int)song.InternalComboPoints < form1.filter_minimum_combo_points_box.Value)
                            continue;
                    }
                    else
                    {
                        song.InternalComboPoints = 0;
                    }

                    // Search is skipped when the box is empty; otherwise the form's Search object
                    // decides on the file name alone.
                    if (form1.search_box.Text != "" && !form1.Search.Compare(song.Filename))
                        continue;


                    // Keeps a song only when at least one playback lies in a checked session, and
                    // recounts InternalPlaybacks as the number of such playbacks. Every checked
                    // item is parsed back into a session through GetSessionFromString once per
                    // playback.
                    if (form1.filter_sessions_activate_box.Checked)
                    {
                        bool in_any_session = false;

                        song.InternalPlaybacks = 0;

                        foreach (Song.PlaybackInformation pi in song.Playbacks)
                        {
                            bool in_this_session = false;

                            // Invoke waits until the lambda ends, so the flags it sets are seen by
                            // the code after it.
                            if (form1.InvokeRequired)
                            {
                                form1.Invoke(
                                    new MethodInvoker(() =>
                                    {
                                        foreach (string s in form1.filter_sessions_box.CheckedItems)
                                        {
                                            Buddy.Session session = GetSessionFromString(s);
                                            if (pi.Session == session)
                                            {
                                                in_any_session = true;
                                                in_this_session = true;
                                            }
                                        }
                                    })
                                );
                            }
                            else
                            {
                                foreach (string s in form1.filter_sessions_box.CheckedItems)
                                {
                                    Buddy.Session session = GetSessionFromString(s);
                                    if (pi.Session == session)
                                    {
                                        in_any_session = true;
                                        in_this_session = true;
                                    }
                                }
                            }

                            if (in_this_session)
                            {
                                song.InternalPlaybacks++;
                            }
                        }

                        // we got a filter
                        if (!(in_any_session))
                            continue;
                    }

                    // Keeps only songs that appear in the bookmarks list, matched by each item's
                    // Tag reference.
                    if (form1.filter_not_in_bookmarks_box.Checked)
                    {

                        bool in_bookmarks = false;
                        if (form1.InvokeRequired)
                        {
                            form1.Invoke(
                                new MethodInvoker(() =>
                                {
                                    foreach (ListViewItem bookmark in form1.listview_bookmarks.Items)
                                    {
                                        if( (Song)bookmark.Tag == song)
                                        {
                                            in_bookmarks = true;
                                        }
                                    }
                                })
                            );
                        }
                        else
                        {
                            foreach (ListViewItem bookmark in form1.listview_bookmarks.Items)
                            {
                                if ((Song)bookmark.Tag == song)
                                {
                                    in_bookmarks = true;
                                }
                            }
                        }

                        if (!(in_bookmarks))
                            continue;
                    }

                    if (form1.filter_not_a_combo_of_selected_song_box.Checked)
                    {
                        // Keeps only songs linked in the history to the first entry of the form's
                        // selection history; with an empty selection history every song is
                        // dropped.
                        if (form1.SelectionHistory.Count == 0 ||
                            !Song.HasComboWith(form1.SelectionHistory[0], song))
                            continue;
                    }

                    // we got a song wich match every filter or none
                    if (form1.immediate_mode_box.Checked && !form1.filter_calc_path_box.Checked)
                    {
                        // instead of collecting the songs add them to the listview
                        ListViewItem li = new ListViewItem(song.Filename);

                        // set song location reference through background
                        if (song.Location == "")
                        {
                            li.BackColor = System.Drawing.Color.LightCoral;
                        }
                        else
                        {
                            li.BackColor = System.Drawing.Color.LightGreen;
                        }


                        // Columns after the name: shown play count, total gap time, BPM, song
                        // length and combo points. The format "+#.##;-#.##;0" shows 1.5 as +1.5,
                        // -2 as -2 and zero as 0.
                        ListViewItem.ListViewSubItem i = new ListViewItem.ListViewSubItem(li, song.InternalPlaybacks.ToString());

                        li.SubItems.Add(i);

                        i = new ListViewItem.ListViewSubItem(li, song.TotalMinPlayTime.ToString());
                        li.SubItems.Add(i);

                        i = new ListViewItem.ListViewSubItem(li, song.BPM.ToString());
                        li.SubItems.Add(i);

                        i = new ListViewItem.ListViewSubItem(li, song.SongTime.ToString());
                        li.SubItems.Add(i);

                        i = new ListViewItem.ListViewSubItem(li, song.InternalComboPoints.ToString("+#.##;-#.##;0"));
                        li.SubItems.Add(i);



                        li.Tag = song;

                        if (form1.InvokeRequired)
                        {
                            form1.Invoke(
                                new MethodInvoker(() =>
                                {
                                    form1.listview_results.Items.Add(li);
                                })
                            );
                        }
                        else
                        {
                            form1.listview_results.Items.Add(li);
                        }

                        
                    }
                    else
                    {
                        // skip for now and add them in a mass, faster!
                        song_results.Add(song);
                    }
                    
                    // Counts matches in both modes; the limit check above compares against it.
                    results++;

                    //update infos
                    if (form1.InvokeRequired)
                    {
                        form1.Invoke(new MethodInvoker(() =>
                        {
                            form1.status_label.Text = "Found " + results + " Result(s)";
                        }));
                    }
                    else
                    {
                        form1.status_label.Text = "Found " + results + " Result(s)";
                    }
                }
            }
            else
            {
                // With a path wanted and the filters not applied to it, every song is allowed on
                // the path.
                song_results = new List<Song>(songs);
            }

            // if we add each song directly we arent ready yet
            if (form1.immediate_mode_box.Checked && !form1.filter_calc_path_box.Checked)
            {
                // Immediate mode has already added its items, so it ends here with the final count
                // and full progress.
                if (form1.InvokeRequired)
                {
                    form1.Invoke(
                        new MethodInvoker(() =>
                        {
                            form1.status_label.Text = "Found " + results + " Result(s)";

                            form1.status_progress.Value = 100;
                        })
                    );
                }
                else
                {
                    form1.status_label.Text = "Found " + results + " Result(s)";

                    form1.status_progress.Value = 100;
                }

                song_results.Clear();
                song_results = null;
                return;
            }
            

            // Songs are wrapped in nodes whose Tag holds the Song; the start and goal come from
            // the Tag of the two path boxes, and neighbours are made on demand by the handler
            // below.
            PathFinding.NodeList l;

            bool done_path = false;
            // Set by a path calculation, and shown instead of the result count at the end.
            string path_status = null;

            if (form1.filter_calc_path_box.Checked)
            {
                if (form1.InvokeRequired)
                {
                    form1.Invoke(
                        new MethodInvoker(() =>
                        {
                            form1.status_label.Text = "Preparing Path Calculation";

                        })
                    );
                }
                else
                {
                    form1.status_label.Text = "Preparing Path Calculation";
                }

                l = new PathFinding.NodeList();

                // creating goal node
                PathFinding.Node goal = new PathFinding.Node();
                goal.Tag = form1.path_goal_box.Tag;
                l.GoalNode = goal;


                // creating start node
                PathFinding.Node start = new PathFinding.Node();
                start.Tag = form1.path_start_box.Tag;
                l.StartNode = start;


                int points_count = 0;

                // Runs for each node the search expands. It shows "Still calculating Path" with 0
                // to 3 dots, then returns a fresh node for every SongIn and SongOut of the node's
                // song that is in song_results; a song linked several times appears several times.
                // node.Tag has to hold a Song for the cast to work.
                l.GetNeighboursReply += delegate (PathFinding.Node node)
                {
                    // points_count runs 0, 1, 2, 3 and is reset to 0 on the next call, giving the
                    // dot cycle.
                    if (points_count > 3)
                    {
                        points_count = 0;
                    }

                    if (form1.InvokeRequired)
                    {
                        form1.Invoke(
                            new MethodInvoker(() =>
                            {
                                string s = "";
                                StringBuilder sb = new StringBuilder();
                                for (int i = 0; i < points_count; i++)
                                    sb.Append(".");

                                s = sb.ToString();
                                form1.status_label.Text = "Still calculating Path" + s;
                            })
                        );
                    }
                    else
                    {
                        string s = "";
                        StringBuilder sb = new StringBuilder();
                        for (int i = 0; i < points_count; i++)
                            sb.Append(".");

                        s = sb.ToString();
                        form1.status_label.Text = "Still calculating Path" + s;
                    }

                    points_count++;

                    List<PathFinding.Node> neighbour = new List<PathFinding.Node>();

                    // add all songs that are played in with this as out
                    foreach (Song.PlaybackInformation pi
                        in ((Buddy.Song)node.Tag).Playbacks)
                    {
                        // song_results.Contains is a linear scan, so each neighbour check costs
                        // one pass over the allowed songs.
                        if (pi.SongIn != null && song_results.Contains(pi.SongIn))
                        {
                            // translate song to node
                            PathFinding.Node new_node = new PathFinding.Node();
                            new_node.Tag = pi.SongIn;

                            neighbour.Add(new_node);
                        }
                        if (pi.SongOut != null && song_results.Contains(pi.SongOut))
                        {
                            // translate song to node
                            PathFinding.Node new_node = new PathFinding.Node();
                            new_node.Tag = pi.SongOut;

                            neighbour.Add(new_node);
                        }
                    }

                    // return those ids
                    return neighbour;
                };


                // The walker searches the node list; WalkTree's result decides which branch below
                // runs.
                PathFinding.BreadthFirstSearchWalker w = new PathFinding.BreadthFirstSearchWalker();

                w.SearchTree = l;
                if (form1.InvokeRequired)
                {
                    form1.Invoke(
                        new MethodInvoker(() =>
                        {
                            form1.status_label.Text = "Calculating Path";

                        })
                    );
                }
                else
                {
                    form1.status_label.Text = "Calculating Path";
                }

                // Only a found path sets done_path. When no path is found, song_results still holds
                // the allowed set, and those songs are listed without numbers.
                if (w.WalkTree())
                {
                    List<PathFinding.Node> path = l.GetPath();
                    path_status = "Found Path(" + path.Count + " Step(s))";
                    if (form1.InvokeRequired)
                    {
                        form1.Invoke(
                            new MethodInvoker(() =>
                            {
                                form1.status_label.Text = path_status;
                            })
                        );
                    }
                    else
                    {
                        form1.status_label.Text = path_status;
                    }

                    // The path's songs, in the order GetPath returns them, replace the collected
                    // results and get numbered in the list.
                    song_results.Clear();

                    foreach (PathFinding.Node node in path)
                    {
                        song_results.Add((Song)node.Tag);
                    }
                    done_path = true;
                }
                else
                {
                    path_status = "Found no Path ;-(";
                    if (form1.InvokeRequired)
                    {
                        form1.Invoke(
                            new MethodInvoker(() =>
                            {
                                form1.status_label.Text = path_status;

                            })
                        );
                    }
                    else
                    {
                        form1.status_label.Text = path_status;
                    }
                }
            }

           
            int songs_added = 0;

            // One slot per result, filled in order below; the whole array goes to AddRange at the
            // end.
            ListViewItem[] li_coll = 
                new ListViewItem[song_results.Count];

            // add temporarily stored songs
            foreach (Song song in song_results)
            {
                if (form1.InvokeRequired)
                {
                    form1.Invoke(
                        new MethodInvoker(() =>
                        {
                            form1.status_progress.Value 
                                = (int)((((float)(1.0f / (float)song_results.Count) * (float)songs_added) / 2.0f) * 100) + 50;
                        })
                    );
                }
                else
                {
                    form1.status_progress.Value
                                = (int)((((float)(1.0f / (float)song_results.Count) * (float)songs_added) / 2.0f) * 100) + 50;
                }

                ListViewItem li = null;

                // Path results get a three-digit position prefix, so the first song shows as
                // "(001)" followed by its name; from 1000 on the number has more digits.
                if (done_path)
                {
                    int number = songs_added +1;
                    li = new ListViewItem("(" + number.ToString("D3") + ")" + song.Filename);
                }
                else
                {
                    li = new ListViewItem(song.Filename);
                }


                // set song location reference through background
                if (song.Location == "")
                {
                    // Light coral marks songs with no known file, light green songs with a
                    // Location.
                    li.BackColor = System.Drawing.Color.LightCoral;
                }
                else
                {
                    li.BackColor = System.Drawing.Color.LightGreen;
                }

                // create and add sub items, this is a weird way of adding them :p
                ListViewItem.ListViewSubItem i = new ListViewItem.ListViewSubItem(li, song.InternalPlaybacks.ToString());
                
                li.SubItems.Add(i);
                i = new ListViewItem.ListViewSubItem(li, song.TotalMinPlayTime.ToString());
                
                li.SubItems.Add(i);
                i = new ListViewItem.ListViewSubItem(li, song.BPM.ToString());
                
                li.SubItems.Add(i);
                i = new ListViewItem.ListViewSubItem(li, song.SongTime.ToString());
                

                li.SubItems.Add(i);
                i = new ListViewItem.ListViewSubItem(li, song.InternalComboPoints.ToString("+#.##;-#.##;0"));
                


                li.SubItems.Add(i);

                li.Tag = song;

                if (form1.InvokeRequired)
                {
                    form1.Invoke(
                        new MethodInvoker(() =>
                        {
                            li_coll[songs_added] = li;
                            form1.status_label.Text = "Prepared " + (songs_added +1).ToString() + " Result(s)";
                        })
                    );
                }
                else
                {
                    li_coll[songs_added] = li;
                    form1.status_label.Text = "Prepared " +(songs_added+1).ToString() + " Result(s)";
                }
                songs_added++;
            }

            // The path message, when there is one, replaces the result count. Adding the prepared
            // array in one call spares the list a redraw per item.
            if (form1.InvokeRequired)
            {
                form1.Invoke(
                    new MethodInvoker(() =>
                    {
                        form1.status_label.Text = path_status ?? "Found " + songs_added + " Result(s)";

                        form1.listview_results.Items.AddRange(li_coll);
                        form1.status_progress.Value = 100;
                        // do not add them directly
                        // its wayyy faster if use the array addrange thingo
                    })
                );
            }
            else
            {
                form1.status_label.Text = path_status ?? "Found " + songs_added + " Result(s)";
                form1.listview_results.Items.AddRange(li_coll);
                form1.status_progress.Value = 100;
            }

            li_coll = null;
            song_results.Clear();
            song_results = null;
        }

        /// <summary>
        /// Lists every session as "long date - short time" of its StartTime, all checked.
        /// GetSessionFromString parses these strings back, so both sides must keep the same format.
        /// </summary>
        public void UpdateSessionsBox(MainForm form1)
        {
            if (form1.InvokeRequired)
            {
                form1.Invoke(
                    new MethodInvoker(() =>
                    {
                        form1.status_label.Text = "Updating SessionBox";
                        form1.filter_sessions_box.Items.Clear();
                    })
                );
            }
            else
            {
                form1.status_label.Text = "Updating SessionBox";
                form1.filter_sessions_box.Items.Clear();
            }

            foreach (Buddy.Session session in sessions)
            {
                if (form1.InvokeRequired)
                {
                    form1.Invoke(
                        new MethodInvoker(() =>
                        {
                            form1.filter_sessions_box.Items.Add(
                                session.StartTime.ToLongDateString() + " - " + session.StartTime.ToShortTimeString(), true);
                        })
                    );
                }
                else
                {
                    form1.filter_sessions_box.Items.Add(
                                session.StartTime.ToLongDateString() + " - " + session.StartTime.ToShortTimeString(), true);
                }
            }
        }

        /// <summary>
        /// Shows library statistics. Drives found is true only when both f:\ and g:\ can be listed.
        /// </summary>
        public void UpdateLibraryInfo(MainForm form1)
        {
            // check compatible drives
            bool drives_found = true;

            if (!CheckForDrive("f:\\"))
            {
                drives_found = false;
            }
            if (!CheckForDrive("g:\\"))
            {
                drives_found = false;
            }

            if (form1.InvokeRequired)
            {
                form1.Invoke(
                    new MethodInvoker(() =>
                    {
                        form1.library_info_box.Items.Clear();

                        form1.library_info_box.Items.Add("Drives found : " + drives_found);

                        form1.library_info_box.Items.Add("Virtual DJ History found : " + history_found);
                        form1.library_info_box.Items.Add("Virtual DJ Database found : " + db_found);
                        form1.library_info_box.Items.Add("Directories found : " + dirs_found);
                        form1.library_info_box.Items.Add("Mp3s found : " + mp3s_found);
                        form1.library_info_box.Items.Add("Located Mp3s : " + located_mp3s);
                        form1.library_info_box.Items.Add("Unlocated Mp3s : " + unlocated_mp3s);
                        form1.library_info_box.Items.Add("Located Duplicate Mp3s : " + located_duplicates);
                        form1.library_info_box.Items.Add("BPMs : " + db_bpms);
                        form1.library_info_box.Items.Add("Unique BPMs : " + db_unique_bpms);
                        form1.library_info_box.Items.Add("Differing BPMs : " + db_differing_bpms);
                        form1.library_info_box.Items.Add("Song Lengths : " + db_song_lengths);
                        form1.library_info_box.Items.Add("DB Songs : " + db_songs);
                        form1.library_info_box.Items.Add("DB in History Songs : " + db_history_songs);
                        form1.library_info_box.Items.Add("DB Not in History Songs : " + db_new_songs);
                        form1.library_info_box.Items.Add("VDJ Songs : " + vdj_songs);
                        form1.library_info_box.Items.Add("Sesssions : " + history_sessions);
                        form1.library_info_box.Items.Add("History Songs: " + history_songs);
                        form1.library_info_box.Items.Add("History Unique Songs: " + history_unique_songs);


                        int missing = unlocated_mp3s;
                        // Share of unlocated songs among all VDJ songs: 100 / vdj_songs * missing.
                        // Example: 40 missing of 400 gives 10. With vdj_songs 0 the float division
                        // gives Infinity, or NaN when missing is also 0, instead of throwing.
                        float missing_percent = 100.00f / (float)vdj_songs * missing;

                        form1.library_info_box.Items.Add("DB&History Songs missing : " + missing);
                        form1.library_info_box.Items.Add("DB&History Songs missing %: " + missing_percent);

                    })
                );
            }
            else
            {
                form1.library_info_box.Items.Clear();

                form1.library_info_box.Items.Add("Drives found : " + drives_found);

                form1.library_info_box.Items.Add("Virtual DJ History found : " + history_found);
                form1.library_info_box.Items.Add("Virtual DJ Database found : " + db_found);
                form1.library_info_box.Items.Add("Directories found : " + dirs_found);
                form1.library_info_box.Items.Add("Mp3s found : " + mp3s_found);
                form1.library_info_box.Items.Add("Located Mp3s : " + located_mp3s);
                form1.library_info_box.Items.Add("Unlocated Mp3s : " + unlocated_mp3s);
                form1.library_info_box.Items.Add("Located Duplicate Mp3s : " + located_duplicates);
                form1.library_info_box.Items.Add("BPMs : " + db_bpms);
                form1.library_info_box.Items.Add("Unique BPMs : " + db_unique_bpms);
                form1.library_info_box.Items.Add("Differing BPMs : " + db_differing_bpms);
                form1.library_info_box.Items.Add("Song Lengths : " + db_song_lengths);
                form1.library_info_box.Items.Add("DB Songs : " + db_songs);
                form1.library_info_box.Items.Add("DB in History Songs : " + db_history_songs);
                form1.library_info_box.Items.Add("DB Not in History Songs : " + db_new_songs);
                form1.library_info_box.Items.Add("VDJ Songs : " + vdj_songs);
                form1.library_info_box.Items.Add("Sesssions : " + history_sessions);
                form1.library_info_box.Items.Add("History Songs: " + history_songs);
                form1.library_info_box.Items.Add("History Unique Songs: " + history_unique_songs);

                int missing = unlocated_mp3s;
                float missing_percent = 100.00f / (float)vdj_songs * missing;

                form1.library_info_box.Items.Add("DB&History Songs missing : " + missing);
                form1.library_info_box.Items.Add("DB&History Songs missing %: " + missing_percent);
            }
        }

        /// <summary>
        /// Lists each playback that belongs to the given session, one row per playback with its
        /// start time and gap, and puts averages in the session label. Rows come in songs order,
        /// sorted by file name, not by time. A null session does nothing.
        /// </summary>
        public void UpdateSessionView(Buddy.Session session, MainForm form1)
        {
            if (session == null)
                return;

            if (form1.InvokeRequired)
            {
                form1.Invoke(
                    new MethodInvoker(() =>
                    {
                        form1.status_label.Text = "Updating SessionView";
                        form1.listview_session.Items.Clear();
                    })
                );
            }
            else
            {
                form1.status_label.Text = "Updating SessionView";
                form1.listview_session.Items.Clear();
            }



            int results = 0;
            int songs_scanned = 0;

            // Each Averager is created with its element type, and its Average is cast back to
            // float and TimeSpan below to match.
            Averager bpm_avg = new Averager(typeof(float));
            Averager playtime_avg = new Averager(typeof(TimeSpan));

            foreach (Song song in songs)
            {
                if (form1.InvokeRequired)
                {
                    form1.Invoke(
                        new MethodInvoker(() =>
                        {
                            // Progress is scanned / count * 100 over the whole song list, so 50 of
                            // 200 gives 25.
                            form1.status_progress.Value = (int)((1.0f / (float)songs.Count) * (float)songs_scanned * 100); 
                        })
                    );
                }
                else
                {
                    form1.status_progress.Value = (int)((1.0f / (float)songs.Count) * (float)songs_scanned * 100);
                }

                songs_scanned++;

                DateTime t = DateTime.MinValue;
                TimeSpan ts = new TimeSpan();
                
                if (song.Playbacks.Count != 0)
                {
                    foreach (Song.PlaybackInformation pi in song.Playbacks)
                    {


                        // Sessions are compared by reference, so only playbacks created under this
                        // session object match.
                        if (pi.Session == session)
                        {
                            t = pi.StartTime;
                            ts = pi.MinPlayTime;

                            playtime_avg.AddValue(pi.MinPlayTime);
                            // Songs without a BPM are left out of the BPM average instead of
                            // counting as 0.
                            if (song.BPM != 0)
                            {
                                bpm_avg.AddValue(song.PreciseBPM);
                            }

                            ListViewItem li = new ListViewItem(song.Filename);
                            if (song.Location == "")
                            {
                                li.BackColor = System.Drawing.Color.LightCoral;
                            }
                            else
                            {
                                li.BackColor = System.Drawing.Color.LightGreen;
                            }


                            ListViewItem.ListViewSubItem i = new ListViewItem.ListViewSubItem(li, t.ToString());

                            li.SubItems.Add(i);

                            i = new ListViewItem.ListViewSubItem(li, ts.ToString());

                            li.SubItems.Add(i);

                            li.Tag = song;

                            if (form1.InvokeRequired)
                            {
                                form1.Invoke(
                                    new MethodInvoker(() =>
                                    {
                                        form1.listview_session.Items.Add(li);
                                    })
                                );
                            }
                            else
                            {
                                form1.listview_session.Items.Add(li);
                            }
                            results++;

                            if (form1.InvokeRequired)
                            {
                                form1.Invoke(new MethodInvoker(() =>
                                {
                                    form1.status_label.Text = "Found " + results + " Song(s) in Session";
                                }));
                            }
                            else
                            {
                                form1.status_label.Text = "Found " + results + " Song(s) in Session";
                            }

                        }
                    }
                }
            }

            string avg_session_bpm, avg_session_song_playtime;

            // The format shows an average of 123.456 as +123.46.
            avg_session_bpm = "Avg. BPM: " + ((float)bpm_avg.Average).ToString("+#.##;-#.##;0");
            avg_session_song_playtime = "Avg. Song Play-time: " + ((TimeSpan)playtime_avg.Average).ToString();

            if (form1.InvokeRequired)
            {
                form1.Invoke(
                    new MethodInvoker(() =>
                    {
                        // Session.Length is EndTime minus StartTime, and a negative span shows as
                        // 00:00:00.
                        form1.session_label.Text = "Session Details(" + session.StartTime.ToShortDateString() + " - " +
                            session.StartTime.ToShortTimeString() + " - "
                            + session.Length
                            + ") : " + results + " Song(s) played | " + avg_session_bpm + " | " + avg_session_song_playtime;
                    })
                );
            }
            else
            {
                form1.session_label.Text = "Session Details(" + session.StartTime.ToShortDateString() + " - " +
                            session.StartTime.ToShortTimeString() + " - "
                            + session.Length
                            + ") : " + results + " Song(s) played | " + avg_session_bpm + " | " + avg_session_song_playtime;
            }

        }

        /// <summary>
        /// Shows a song's name and two tallies: songs played after it (ins) and songs played before
        /// it (outs), each with how many times. With session selection updating on, every session
        /// box item is unchecked first and then items holding any of the song's playbacks are
        /// checked.
        /// </summary>
        public void UpdateSongDetails(Song song, MainForm form1)
        {
            if (form1.InvokeRequired)
            {
                form1.Invoke(
                    new MethodInvoker(() =>
                    {
                        form1.status_label.Text = "Updating Song Details";
                        form1.song_filename_textbox.Text = song.Filename;

                        form1.listview_ins.Items.Clear();
                        form1.listview_outs.Items.Clear();
                    })
                );
            }
            else
            {
                form1.status_label.Text = "Updating Song Details";
                form1.song_filename_textbox.Text = song.Filename;

                form1.listview_ins.Items.Clear();
                form1.listview_outs.Items.Clear();
            }

            if (form1.update_session_selection_box.Checked)
            {
                if (form1.InvokeRequired)
                {
                    form1.Invoke(
                        new MethodInvoker(() =>
                        {
                            for (int i = 0; i < form1.filter_sessions_box.Items.Count; i++)
                            {
                                form1.filter_sessions_box.SetItemChecked(i, false);
                            }
                        })
                    );
                }
                else
                {
                    for (int i = 0; i < form1.filter_sessions_box.Items.Count; i++)
                    {
                        form1.filter_sessions_box.SetItemChecked(i, false);
                    }
                }
            }

            foreach (Song.PlaybackInformation pi in song.Playbacks)
            {
                if (form1.update_session_selection_box.Checked)
                {
                    for (int i = 0; i < form1.filter_sessions_box.Items.Count; i++)
                    {
                        object o = form1.filter_sessions_box.Items[i];
                        // Each box item's text is parsed back into a session and compared by
                        // reference with the playback's session.
                        Buddy.Session session = GetSessionFromString((string)o);
                        if (pi.Session == session)
                        {
                            // Invoke blocks until the lambda finishes, so the captured loop
                            // variable i still has this iteration's value when it runs.
                            if (form1.InvokeRequired)
                            {
                                form1.Invoke(
                                    new MethodInvoker(() =>
                                    {
                                        form1.filter_sessions_box.SetItemChecked(i, true);
                                    })
                                );
                            }
                            else
                            {
                                form1.filter_sessions_box.SetItemChecked(i, true);
                            }
                        }
                    }
                }
                // insert into ins
                if (form1.InvokeRequired)
                {
                    form1.Invoke(
                        new MethodInvoker(() =>
                        {
                            // Rows are matched by their text against the file name; a match raises
                            // the count in the second column by one, and otherwise a new row
                            // starts at "1".
                            bool unique = true;

                            foreach (ListViewItem li1 in form1.listview_ins.Items)
                            {
                                if (pi.SongIn != null)
                                {
                                    if (li1.Text == pi.SongIn.Filename)
                                    {
                                        unique = false;
                                        int count = int.Parse(li1.SubItems[1].Text);

                                        count++;

                                        li1.SubItems[1].Text = count.ToString();
                                    }
                                }
                            }

                            if (pi.SongIn != null)
                            {
                                if (unique)
                                {
                                    ListViewItem li = new ListViewItem(pi.SongIn.Filename);
                                    if (pi.SongIn.Location == "")
                                    {
                                        li.BackColor = System.Drawing.Color.LightCoral;
                                    }
                                    else
                                    {
                                        li.BackColor = System.Drawing.Color.LightGreen;
                                    }

                                    li.SubItems.Add(new ListViewItem.ListViewSubItem(li, "1"));
                                    li.Tag = pi.SongIn;

                                    form1.listview_ins.Items.Add(li);
                                }
                            }

                            unique = true;
                            foreach (ListViewItem li1 in form1.listview_outs.Items)
                            {
                                if (pi.SongOut != null)
                                {
                                    if (li1.Text == pi.SongOut.Filename)
                                    {
                                        unique = false;
                                        int count = int.Parse(li1.SubItems[1].Text);

                                        count++;

                                        li1.SubItems[1].Text = count.ToString();
                                    }
                                }
                            }

                            if (pi.SongOut != null)
                            {
                                if (unique)
                                {
                                    ListViewItem li = new ListViewItem(pi.SongOut.Filename);
                                    if (pi.SongOut.Location == "")
                                    {
                                        li.BackColor = System.Drawing.Color.LightCoral;
                                    }
                                    else
                                    {
                                        li.BackColor = System.Drawing.Color.LightGreen;
                                    }

                                    li.SubItems.Add(new ListViewItem.ListViewSubItem(li, "1"));
                                    li.Tag = pi.SongOut;

                                    form1.listview_outs.Items.Add(li);
                                }
                            }
                        })
                    );
                }
                else
                {


                

                    bool unique = true;

                    foreach (ListViewItem li1 in form1.listview_ins.Items)
                    {
                        if (pi.SongIn != null)
                        {
                            if (li1.Text == pi.SongIn.Filename)
                            {
                                unique = false;
                                int count = int.Parse(li1.SubItems[1].Text);

                                count++;

                                li1.SubItems[1].Text = count.ToString();
                            }
                        }
                    }

                    if (pi.SongIn != null)
                    {
                        if (unique)
                        {
                            ListViewItem li = new ListViewItem(pi.SongIn.Filename);
                            if (pi.SongIn.Location == "")
                            {
                                li.BackColor = System.Drawing.Color.LightCoral;
                            }
                            else
                            {
                                li.BackColor = System.Drawing.Color.LightGreen;
                            }

                            li.SubItems.Add(new ListViewItem.ListViewSubItem(li, "1"));
                            li.Tag = pi.SongIn;

                            form1.listview_ins.Items.Add(li);
                        }
                    }

                    unique = true;
                    foreach (ListViewItem li1 in form1.listview_outs.Items)
                    {
                        if (pi.SongOut != null)
                        {
                            if (li1.Text == pi.SongOut.Filename)
                            {
                                unique = false;
                                int count = int.Parse(li1.SubItems[1].Text);

                                count++;

                                li1.SubItems[1].Text = count.ToString();
                            }
                        }
                    }

                    if (pi.SongOut != null)
                    {
                        if (unique)
                        {
                            ListViewItem li = new ListViewItem(pi.SongOut.Filename);
                            if (pi.SongOut.Location == "")
                            {
                                li.BackColor = System.Drawing.Color.LightCoral;
                            }
                            else
                            {
                                li.BackColor = System.Drawing.Color.LightGreen;
                            }

                            li.SubItems.Add(new ListViewItem.ListViewSubItem(li, "1"));
                            li.Tag = pi.SongOut;

                            form1.listview_outs.Items.Add(li);
                        }
                    }
                    
                }

                if (form1.InvokeRequired)
                {
                    form1.Invoke(
                        new MethodInvoker(() =>
                        {
                            form1.status_label.Text = "Updated Song Details";
                        })
                    );
                }
                else
                {
                    form1.status_label.Text = "Updated Song Details";
                }
            }
        }

        /// <summary>
        /// For each song, intro_count counts playbacks whose SongIn is null and outros_count those
        /// whose SongOut is null; songs with a nonzero count are listed with it in the matching
        /// list.
        /// </summary>
        public void UpdateIntroOutrosView( MainForm form1)
        {
            if (form1.InvokeRequired)
            {
                form1.Invoke(
                    new MethodInvoker(() =>
                    {
                        form1.status_label.Text = "Creating Intro/Outros List";
                        form1.listview_intros.Items.Clear();
                        form1.listview_outros.Items.Clear();


                        foreach (Song song in songs)
                        {
                            int intro_count = 0;
                            int outros_count = 0;
                            foreach (Song.PlaybackInformation pi in song.Playbacks)
                            {
                                // One playback raises both counts when it was the only entry in
                                // its session.
                                if (pi.SongIn == null)
                                {
                                    intro_count++;
                                }
                                if (pi.SongOut == null)
                                {
                                    outros_count++;
                                }
                            }

                            if (intro_count > 0)
                            {
                                ListViewItem li_intros = new ListViewItem(song.Filename);

                                li_intros.Tag = song;

                                li_intros.SubItems.Add(new ListViewItem.ListViewSubItem(li_intros, intro_count.ToString()));

                                form1.listview_intros.Items.Add(li_intros);
                            }

                            if (outros_count > 0)
                            {
                                ListViewItem li_outros = new ListViewItem(song.Filename);

                                li_outros.Tag = song;

                                li_outros.SubItems.Add(new ListViewItem.ListViewSubItem(li_outros, outros_count.ToString()));

                                form1.listview_outros.Items.Add(li_outros);
                            }
                        }
                    })
                );
            }
        }

        /// <summary>
        /// Adds every logical drive to the drive box, checked when config.LibraryDrives contains
        /// its exact string. GetLogicalDrives returns roots such as "C:\", so stored drives have to
        /// use that form.
        /// </summary>
        public void UpdateDrives(MainForm form1)
        {
            string[] result = Environment.GetLogicalDrives();

            if (form1.InvokeRequired)
            {
                form1.Invoke(
                    new MethodInvoker(() =>
                    {
                        foreach (string drive in result)
                        {
                            if (config.LibraryDrives.Contains(drive))
                            {
                                form1.drives_check_list_box.Items.Add(drive, true);
                            }
                            else
                            {
                                form1.drives_check_list_box.Items.Add(drive, false);
                            }
                        }
                    })
                );
            }
            else
            {
                foreach (string drive in result)
                {
                    if (config.LibraryDrives.Contains(drive))
                    {
                        form1.drives_check_list_box.Items.Add(drive, true);
                    }
                    else
                    {
                        form1.drives_check_list_box.Items.Add(drive, false);
                    }
                }
            }
        }

        /// <summary>
        /// Adds one row per configured library directory; the list is not cleared first.
        /// </summary>
        public void UpdateLibraryDirectoriesBox( MainForm form1)
        {
            System.Console.WriteLine("Updating Directories Box");

            foreach (string dir in config.LibraryDirectories)
            {
                if (form1.InvokeRequired)
                {
                    form1.Invoke(
                        new MethodInvoker(() =>
                        {
                            form1.listview_library_directories.Items.Add(
                                    new ListViewItem(dir)
                                    );
                        })
                    );
                }
                else
                {
                    form1.listview_library_directories.Items.Add(
                            new ListViewItem(dir)
                            );
                }
            }
        }

        /// <summary>
        /// Lists combos used at least the minimum number of times, with Tag set to SongA. The count
        /// in the final status covers all combos, hidden ones included.
        /// </summary>
        public void UpdateCombos(MainForm form1)
        {
            if (form1.InvokeRequired)
            {
                form1.Invoke(
                    new MethodInvoker(() =>
                    {
                        form1.status_label.Text = "Adding Combo(s)";
                        form1.listview_combos.Items.Clear();
                    })
                );
            }
            else
            {
                form1.status_label.Text = "Adding Combo(s)";
                form1.listview_combos.Items.Clear();
            }

            foreach (Combo c in combos)
            {
                if (c.UsageCounter >= form1.min_uses_of_combo_box.Value)
                {
                    ListViewItem li = new ListViewItem(c.SongA.Filename);
                    ListViewItem.ListViewSubItem i = new ListViewItem.ListViewSubItem(li, c.SongB.Filename);
                    li.SubItems.Add(i);

                    i = new ListViewItem.ListViewSubItem(li, c.UsageCounter.ToString());
                    li.SubItems.Add(i);
                    li.Tag = c.SongA;
                    if (form1.InvokeRequired)
                    {
                        form1.Invoke(
                            new MethodInvoker(() =>
                            {
                                form1.listview_combos.Items.Add(li);
                            })
                        );
                    }
                    else
                    {
                        form1.listview_combos.Items.Add(li);
                    }
                }
            }


            if (form1.InvokeRequired)
            {
                form1.Invoke(
                    new MethodInvoker(() =>
                    {
                        form1.status_label.Text = "Found " + combos.Count + " Combo(s)";
                    })
                );
            }
            else
            {
                form1.status_label.Text = "Found " + combos.Count + " Combo(s)";
            }

        }

        /// <summary>
        /// Writes one full path per located song, replacing any earlier file. Songs without a
        /// Location are left out, so LoadPersistentStore reads back only saved locations.
        /// </summary>
        public void SavePersistentStore(string store_filename, MainForm form1)
        {
            DeletePersistentStore(store_filename, form1);

            foreach (Song song in songs)
            {
                if (song.Location != "")
                {
                    // AppendAllText opens, writes and closes the file for every song; lines end in
                    // "\n" and use the default ANSI code page, matching the reader.
                    File.AppendAllText(store_filename, song.Location + "\n", Encoding.Default);
                }
            }
        }



        /// <summary>
        /// Reads saved paths back through AddSong, which sets Location for rooted paths, and counts
        /// every line as a found MP3. With the existence check on, missing files lose their
        /// Location again and only existing ones count as located; with it off, none are counted as
        /// located. Any exception stops the load midway, keeps what was read and shows a message.
        /// </summary>
        public void LoadPersistentStore(string store_filename, MainForm form1)
        {
            if (File.Exists(store_filename))
            {
                try
                {
                    // ReadAllLines yields no empty entry for the final "\n" that
                    // SavePersistentStore writes.
                    string[] locations = File.ReadAllLines(store_filename, Encoding.Default);
                    
                    foreach (string location in locations)
                    {
                        Song song = AddSong(location);

                        mp3s_found++;

                        if (form1.persistent_locations_store_mp3s_existance_check_box.Checked)
                        {
                            // With the check on, a path that no longer exists clears the location
                            // again, and only one that exists counts as located.
                            if (!File.Exists(location))
                            {
                                song.Location = "";
                            }
                            else
                            {
                                located_mp3s++;
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    System.Console.WriteLine("Error loading persistent store file: " + e.Message);
                    if (form1.InvokeRequired)
                    {
                        form1.Invoke(
                            new MethodInvoker(() =>
                            {
                                form1.status_label.Text = "Error loading Persistent Storage File(Maybe you reloaded VelbeVel too fast?)";
                            })
                        );
                    }
                    else
                    {
                        form1.status_label.Text = "Error loading Persistent Storage File(Maybe you reloaded VelbeVel too fast?)";
                    }
                }
            }
        }

        /// <summary>
        /// Removes the store file if present; SavePersistentStore calls it first so its appends
        /// start from an empty file.
        /// </summary>
        public void DeletePersistentStore(string store_filename, MainForm form1)
        {
            if (File.Exists(store_filename))
            {
                File.Delete(store_filename);
            }
        }
    }
}
