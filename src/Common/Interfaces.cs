/*
 * Declares the contracts that views and view models rely on: a choice of instance lifetime, an
 * on-screen status overlay, a leveled logger, string helpers, and the data context. The data
 * context holds one session's school data as lists, alongside site and session details. A session
 * is passed in through SetSession, and RefreshData reports its outcome asynchronously as a bool.
 */
using HeadMaster.Models;
using HeadMaster.ViewModels;
using System.Collections.Generic;
using System.Threading.Tasks;
using Common;

namespace Common
{
    public enum InstanceType {
        Singleton,
        Transient
    }

    public interface IHUD {
        bool IsVisible { get; }
        void Show(string message);
        void Dismiss();
   }

    public interface ILogger {
        void Write(string message);
        void WriteLine(string message);
        void Debug(string message);
        void Info(string message);
        void Warn(string message);
        void Error(string message);
        void Fatal(string message);
    }

    public partial interface ISaveAndLoad
    {
    }

    public partial interface IUtils {
        /// <summary>
        /// Because the parameter is params, callers can pass strings inline or as an array.
        /// </summary>
        string Coalesce(params string[] strings);
    }
}

namespace HeadMaster
{
    public interface IDataContext
    {
        string SiteName { get; }
        int LastUploadedDate { get; }
        string SessionToken { get; }
        bool HasData { get; }

        List<Info> Info { get; }
        List<School> School { get; }
        List<ColorTheme> ColorThemes { get; }
        List<Student> Students { get; }
        List<Section> Sections { get; }
        List<Announcement> Announcements { get; }
        List<Assignment> Assignments { get; }
        List<Event> Events { get; }
        List<PeriodGrade> PeriodGrades { get; }
        List<LessonPlan> LessonPlans { get; }
        List<DailyAttend> DailyAttend { get; }
        List<ClassAttend> ClassAttend { get; }
        List<Mint> Mint { get; }
        List<Balance> Balance { get; }
        List<ParentInfo> ParentInfo { get; }

        Task<bool> RefreshData();
        void ClearAll();
        void SetSession(MobileSession value);
    }
}
