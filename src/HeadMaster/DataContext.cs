/*
 * Stores the signed-in session and the downloaded mobile data as JSON text files through
 * ISaveAndLoad and exposes both to the app. TextFileDataContext maps a type to the file
 * "HeadMaster_<Name>.json". DataContext keeps the session and data in memory after their first
 * load, and each list property reads through that cache. RefreshData fetches new data using the
 * session token and the last upload stamp, and replaces the stored data on success. SetSession
 * clears everything before it stores a new session.
 */
using System.Linq;
using System.Threading.Tasks;
using HeadMaster.Core.Services;
using HeadMaster.Models;

namespace HeadMaster
{
    public class DataContext: TextFileDataContext
    {
        /// <summary>
        /// These caches are null until the first read. They are reset to null whenever the matching
        /// file is cleared or replaced.
        /// </summary>
        private MobileSession _session;
        private MobileData _data;

        private MobileSession Session
        {
            get { 
               return GetSession ();
            }
        }

        private MobileData Data
        {
            get {
                return GetData ();
            }
        }

        /// <summary>
        /// SiteName and SessionToken need a stored session. With none, Session is null and these
        /// getters throw NullReferenceException.
        /// </summary>
        public string SiteName
        {
            get {
                return this.Session.SiteName;
            }
        }

        public int LastUploadedDate
        {
            get{ 
                return GetLastUploadedDate();
            }
        }

        public string SessionToken
        {
            get {
                return this.Session.Token;
            }
        }

        /// <summary>
        /// This reads the data file from storage on every call instead of using the cache.
        /// </summary>
        public bool HasData
        {
            get {
            
                return this.GetLastUploadedDate() > 0; 
            }
        }

        /// <summary>
        /// Each list getter returns the list held by the cached MobileData, so it throws when no
        /// data has been stored.
        /// </summary>
        public System.Collections.Generic.List<Info> Info
        {
            get {
                return this.Data.Info;
            }
        }

        public System.Collections.Generic.List<NoInformation> NoInformation
        { 
            get {
                return this.Data.NoInformation;
            }
        }

        public System.Collections.Generic.List<School> School
        { 
            get {
                return this.Data.School;
            }
        }

       
        public System.Collections.Generic.List<ColorTheme> ColorThemes
        { 
            get {
                return this.Data.ColorThemes;
            }
        }

        public System.Collections.Generic.List<Student> Students
        { 
            get {
                return this.Data.Students;
            }
        }

        public System.Collections.Generic.List<Section> Sections
        { 
            get {
                return this.Data.Sections;
            }
        }

        public System.Collections.Generic.List<Announcement> Announcements
        { 
            get {
                return this.Data.Announcements;
            }
        }

        public System.Collections.Generic.List<Assignment> Assignments
        { 
            get {
                return this.Data.Assignments;
            }
        }

        public System.Collections.Generic.List<Event> Events
        { 
            get {
                return this.Data.Events;
            }
        }

        public System.Collections.Generic.List<PeriodGrade> PeriodGrades
        { 
            get {
                return this.Data.PeriodGrades;
            }
        }

        public System.Collections.Generic.List<LessonPlan> LessonPlans
        { 
            get {
                return this.Data.LessonPlans;
            }
        }

        public System.Collections.Generic.List<DailyAttend> DailyAttend
        { 
            get {
                return this.Data.DailyAttend;
            }
        }

        public System.Collections.Generic.List<ClassAttend> ClassAttend
        { 
            get {
                return this.Data.ClassAttend;
            }
        }

        public System.Collections.Generic.List<Mint> Mint
        { 
            get {
                return this.Data.Mint;
            }
        }

        public System.Collections.Generic.List<Balance> Balance
        { 
            get {
                return this.Data.Balance;
            }
        }

        public System.Collections.Generic.List<ParentInfo> ParentInfo
        { 
            get {
                return this.Data.ParentInfo;
            }
        }

        public async Task<bool> RefreshData()
        {
            var service = new Api ();
            // The last upload stamp is read from the data file. When there is no data it is 0.
            var response = await service.GetDataAsync (this.Session.Token, this.LastUploadedDate);

            if (response.Status == System.Net.HttpStatusCode.OK)
            {
                // ClearData must come before Save because ClearData writes an empty data file. In
                // the other order the new data would be erased. Clearing also drops the cache, so
                // the next read loads the saved file.
                ClearData ();
                this.Save<MobileData> (response.Data);
                return true;
            }

            // NotModified counts as success and keeps the stored data. Any other status returns
            // false and leaves the files as they were.
            return (response.Status == System.Net.HttpStatusCode.NotModified);
        }

        public void ClearAll()
        {
            ClearSession ();
            ClearData ();
        }

        public void SetSession (MobileSession value)
        {
            // ClearAll empties both the session and the data, so signing in again never keeps data
            // that belongs to an earlier session.
            ClearAll ();
            this.Save<MobileSession>(value);
            _session = null;
        }

        private int GetLastUploadedDate()
        {
            var uploadDate = 0;
            var data = this.Load<MobileData> ("MobileData");
            // The stamp comes from the first Info entry. A missing file, a null or empty Info
            // list, a null first entry or a stamp that is not positive all give 0.
            if (data != null && data.Info != null 
                && data.Info.FirstOrDefault () != null
                && data.Info.FirstOrDefault ().LastUploaded > 0)
            {
                uploadDate = data.Info.FirstOrDefault ().LastUploaded;
            }

            return uploadDate;
        }

        private void ClearSession()
        {
            _session = null;
            this.Save<MobileSession> (null);
        }

        private void ClearData()
        {
            _data = null;
            this.Save<MobileData> (null);
        }

        private MobileData GetData()
        {
            if (_data == null) {
                _data = Load<MobileData>("MobileData");
            }

            return _data;
        }

        private MobileSession GetSession()
        {
            if (_session == null) {
                _session = Load<MobileSession>("MobileSession");
            }

            return _session;
        }
    }

    public class TextFileDataContext
    {
        /// <summary>
        /// The name is passed as a string and must match the type name that Save uses. For example,
        /// Load&lt;MobileData&gt;("MobileData") reads "HeadMaster_MobileData.json".
        /// </summary>
        protected T Load<T>(string aName) 
        {
            var fileName = string.Format("{0}_{1}.json", "HeadMaster", aName);
            var jsonString = Xamarin.Forms.DependencyService.Get<Common.ISaveAndLoad>().LoadText(fileName);

            // A cleared file holds an empty string, so it reads back as default(T), which is null
            // for these classes.
            if (string.IsNullOrWhiteSpace (jsonString)) {
                return default(T);
            }

            return Newtonsoft.Json.JsonConvert.DeserializeObject<T> (jsonString);
        }

        protected void Save<T> (T value)
        {
            var theType = typeof(T);
            var fileName = string.Format("{0}_{1}.json", "HeadMaster", theType.Name);

            // A null value writes an empty string, which is how the data and session files are
            // cleared.
            if (value == null) {
                Xamarin.Forms.DependencyService.Get<Common.ISaveAndLoad>().SaveText(fileName, string.Empty);
                return;
            }

            var jsonString = Newtonsoft.Json.JsonConvert.SerializeObject (value);

            Xamarin.Forms.DependencyService.Get<Common.ISaveAndLoad>().SaveText(fileName, jsonString);
        }
    }
}
