/*
 * Names the item kinds and menu sections. Two ModelKind enums live in separate namespaces, and
 * only the models one has Information. Unknown is zero, so an unset value reads as Unknown.
 */
using Common;

namespace HeadMaster.Models {
    public enum ModelKind {
        Unknown = 0,
        LessonPlan,
        Assignment,
        Event,
        Announcement,
        Information
    }
}

namespace HeadMaster.ViewModels {
    public enum MenuItemKind {
        Feed,
        Events,
        Homework,
        Academics,
        Attendance,
        Billing,
        Account
    }
}

namespace HeadMaster.Views {
    public enum ModelKind {
        Unknown = 0,
        LessonPlan,
        Assignment,
        Event,
        Announcement
    }
}
