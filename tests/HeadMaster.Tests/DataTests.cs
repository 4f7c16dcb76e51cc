/*
 * Checks that seeded payloads are read back through the data layer: the mock payload through the
 * data context and the Mint and ParentInfo stores, the stored student selection and its fallback,
 * the attendance summary rows for each student, and the grouping of markings by month. Each test
 * seeds its own data before it asserts anything.
 */
using System.Linq;
using HeadMaster.Core.Models;
using HeadMaster.DataAccess;
using HeadMaster.Models;
using Common;
using Xunit;

namespace HeadMaster.Tests
{
    public class DataTests
    {
        [Fact]
        public void MockPayloadIsReadBackThroughDataContext()
        {
            TestApp.Seed(MockJson.GetMobileData());
            var data = TestApp.Data;

            Assert.True(data.HasData);
            Assert.Equal(1410247866, data.LastUploadedDate);
            Assert.Equal("Test Site", data.SiteName);
            Assert.Single(data.ColorThemes);
            Assert.Equal("Emily Carver", data.Students.Single().GetDisplayName());
            Assert.Equal(8, data.Sections.Count);
            Assert.Equal(26, data.Assignments.Count);
            Assert.Equal("100", data.Assignments[0].Grade);
            Assert.Equal(51, data.LessonPlans.Count);
            Assert.Empty(data.Events);
            // Mint and ParentInfo are read through their own Get calls, so these two asserts show
            // that the seed also reached those stores and not only the data context.
            Assert.Equal(1, Mint.Get().isVanco);
            Assert.Equal("Paul", ParentInfo.Get().FirstName);
        }

        [Fact]
        public void StoredSelectionIsKeptAndUnknownFallsBackToFirstByName()
        {
            // The sample has a student with ID 2, so seeding with 2 as the stored selection keeps
            // it.
            TestApp.Seed(TestApp.Sample(), 2);
            Assert.Equal("Bob Lee", TestApp.Students.SelectedStudent.GetDisplayName());
            // The pages' Settings keeps the same selection.
            Assert.Equal(2, Resolver.Resolve<Settings>().SelectedStudentID);

            // An ID that no student has is not taken: the selection stays at 2.
            TestApp.Students.SelectedStudentID = 42;
            Assert.Equal(2, TestApp.Students.SelectedStudentID);

            // Seeding with an unknown stored ID falls back to the student whose display name sorts
            // first.
            TestApp.Seed(TestApp.Sample(), 42);
            Assert.Equal("Ann Lee", TestApp.Students.SelectedStudent.GetDisplayName());
        }

        [Fact]
        public void AttendanceSummarisesDailyAndClassMarks()
        {
            TestApp.Seed(TestApp.Sample());

            // Student 1 gets the daily row, marked by class ID -1, and then a row for each class
            // with marks, here class 20. Student 2 has no marks and gets a single placeholder row
            // with class ID -2.
            var rows = Attendance.List(1);
            Assert.Equal(new[] { -1, 20 }, rows.Select(i => i.ClassID));
            Assert.Equal(new[] { "Daily", "Art 8" }, rows.Select(i => i.ClassName));
            Assert.Equal("Absences: 1", rows[0].AbsenteesText);
            Assert.Equal("Tardies: 1", rows[0].TardiesText);
            Assert.Equal("Absences: 1", rows[1].AbsenteesText);
            Assert.Equal("Tardies: 0", rows[1].TardiesText);

            var none = Attendance.List(2).Single();
            Assert.Equal(-2, none.ClassID);
            Assert.Equal("No Information to Display", none.ClassName);
        }

        [Fact]
        public void ClassRowsOnlyWhenTheSchoolShowsClassAttendance()
        {
            var sample = TestApp.Sample();
            // With ShowClassAttendance at 0 the class rows are dropped and only the daily row
            // remains.
            sample.School[0].ShowClassAttendance = 0;
            TestApp.Seed(sample);

            Assert.Equal(-1, Attendance.List(1).Single().ClassID);
        }

        [Fact]
        public void MarkingsAreGroupedByMonthInDateOrder()
        {
            var sample = TestApp.Sample();
            // Reversing the daily marks checks that groups follow date order, not input order:
            // September still comes before October.
            sample.DailyAttend.Reverse();
            TestApp.Seed(sample);

            // Class ID -1 asks for the daily markings, and 20 for that class's own markings.
            var groups = MarkingGroup.List(1, -1);
            Assert.Equal(new[] { "September 2014", "October 2014" }, groups.Select(i => i.GroupText));
            var first = groups[0].Markings.Single();
            Assert.Equal("Daily", first.ClassName);
            Assert.Equal("Absent Excused", first.Mark);
            Assert.Equal("Tue Sep 2, 2014 Sick", first.Detail);

            var art = MarkingGroup.List(1, 20).Single().Markings.Single();
            Assert.Equal("Art 8", art.ClassName);
            Assert.Equal("ABSENT", art.Mark);
        }
    }
}
