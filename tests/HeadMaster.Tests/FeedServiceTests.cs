/*
 * Checks what FeedService returns for the selected student on sample data: the order and mix of
 * kinds in the feed, the events and homework lists, and the single information item that each list
 * gives when the sample has no events, lesson plans or announcements.
 */
using System.Linq;
using Common;
using HeadMaster.Core.Services;
using HeadMaster.Models;
using Xunit;

namespace HeadMaster.Tests
{
    public class FeedServiceTests
    {
        static FeedService Feed => Resolver.Resolve<FeedService>();

        [Fact]
        public void FeedHasEachLessonPlanOnceAndTheSelectedStudentsClassAnnouncements()
        {
            TestApp.Seed(TestApp.Sample(), 1);

            var items = Feed.Feed();
            Assert.Equal(new[] { "schoolannouncement", "lessonplan", "classannouncement", "event" }, items.Select(i => i.Kind));
            Assert.Equal(new[] { 500, 300, 501, 700 }, items.Select(i => i.ID));
            Assert.Equal("Art 8", items[2].SubTitle);

            // Changing the selected student without seeding again changes the feed: class
            // announcement 501 drops out and lesson plan 301 replaces 300.
            TestApp.Students.SelectedStudentID = 2;
            Assert.Equal(new[] { 500, 301, 700 }, Feed.Feed().Select(i => i.ID));
        }

        [Fact]
        public void EventsAndHomeworkAreFiltered()
        {
            TestApp.Seed(TestApp.Sample(), 1);

            Assert.Equal(700, Feed.Events().Single().ID);
            var homework = Feed.Homework().Single();
            Assert.Equal(300, homework.ID);
            Assert.Equal("Ann Lee", homework.StudentName);
        }

        [Fact]
        public void EmptyListsShowThePlaceholder()
        {
            var sample = TestApp.Sample();
            sample.Events.Clear();
            sample.LessonPlans.Clear();
            sample.Announcements.Clear();
            TestApp.Seed(sample, 1);

            // All three lists give the same information item instead of an empty list.
            foreach (var list in new[] { Feed.Feed(), Feed.Events(), Feed.Homework() })
            {
                var item = list.Single();
                Assert.Equal("No Information to Display", item.Title);
                Assert.Equal(ModelKind.Information, item.ModelKind);
            }
        }
    }
}
