/*
 * Returns a fixed JSON text shaped like a mobile data payload, so code that parses that payload
 * can run without a live source. The top-level object holds named arrays: Info, School,
 * ColorTheme, Students, Balance, Sections, Announcements, Events, PeriodGrades, Assignments,
 * LessonPlans, ClassAttend, DailyAttend, Mint, ParentInfo and PendingPayments. Each array entry
 * carries a string Hash field, and Errors is null. Entries link to one another only through shared
 * id values such as StudentID, ClassID, SectionID and PeriodID. The class keeps no state and needs
 * no call order, because every call returns the same literal.
 */
using System.Linq;

namespace HeadMaster.Core.Models
{
    /// <summary>
    /// Static holder for sample payload text. Nothing here is created or changed, so callers in any
    /// order or on any thread get identical output.
    /// </summary>
    public static class MockJson
    {
        /// <summary>
        /// Builds no data at run time and just hands back one constant string. In C#, identical
        /// string literals are interned, so repeated calls return the same instance rather than new
        /// copies. The records cross-reference each other. The Sections entry with SectionID 146
        /// matches the PeriodGrades entry, the Assignments entries and the LessonPlans entries with
        /// that SectionID. Balance UserID 5854 equals ParentInfo ParentID 5854. Announcements,
        /// Events, ClassAttend, DailyAttend and PendingPayments are empty arrays, so consumers must
        /// handle empty lists. One section and its PeriodGrades row have null grades.
        /// </summary>
        public static string GetMobileData()
        {
            // In this verbatim literal, each doubled quote becomes a single quote in the returned
            // text, which yields valid JSON. Backslash sequences like \r\n are kept as literal
            // characters, so a JSON parser turns them into line breaks inside HomeWork strings.
            // Value types vary across fields. Section and period grades are quoted strings or
            // null, while assignment grades are bare numbers. Weight mixes 42.5 and 50. Most
            // timestamp fields are quoted digit strings, but LastUploaded is a bare number and one
            // DueDate is the bare number 0. Flags use -1, 0 and 1.
            return @"{
    ""Info"": [
        {
            ""LastUploaded"": 1410247866,
            ""Hash"": ""43484062""
        }
    ],
    ""School"": [
        {
            ""SchoolEmail"": ""info@school.example"",
            ""ShowClassAttendance"": -1,
            ""SchoolName"": ""Example Preparatory School"",
            ""SchoolWebsite"": ""www.school.example"",
            ""HasHMLunch"": -1,
            ""HasBilling"": 0,
            ""Hash"": ""47610298""
        }
    ],
    ""ColorTheme"": [
        {
            ""ThemeName"": ""Custom"",
            ""DefaultLinkColor"": ""#0d0056"",
            ""DefaultLinkHoverColor"": ""#b68b01"",
            ""DefaultFont"": ""Tahoma, Geneva, sans-serif"",
            ""DefaultTextColor"": ""#000"",
            ""EmphasisTextColor"": ""#262254"",
            ""BodyBGFilename"": """",
            ""BodyBGColor"": ""#fff"",
            ""MenuBGColor"": ""#141414"",
            ""MenuTextColor"": ""#fff"",
            ""MenuHoverBGColor"": ""#dbae21"",
            ""MenuHoverTextColor"": ""#141414"",
            ""SubMenuBGColor"": null,
            ""SubMenuTextColor"": null,
            ""SubMenuHoverTextColor"": null,
            ""TitleBGColor"": ""#d9ae21"",
            ""TitleTextColor"": ""#160d5d"",
            ""SubTitleBGColor"": ""#141414"",
            ""SubTitleTextColor"": ""#fff"",
            ""GridHeaderBGColor"": ""#0d0056"",
            ""GridHeaderTextColor"": ""#fff"",
            ""GridRowBGColor"": ""#fff"",
            ""GridRowTextColor"": ""#000"",
            ""GridRowAltBGColor"": ""#efdda3"",
            ""GridRowAltTextColor"": ""#000"",
            ""PageBGColor"": ""#fff"",
            ""PanelBGColor"": ""#fff"",
            ""PanelTextColor"": ""#090054"",
            ""PanelBorderColor"": ""#090054"",
            ""ButtonColor"": ""#090054"",
            ""ButtonTextColor"": ""#fff"",
            ""Hash"": ""63885136""
        }
    ],
    ""Students"": [
        {
            ""StudentID"": 5856,
            ""FullName"": ""Carver, Emily A."",
            ""FirstName"": ""Emily"",
            ""MiddleName"": ""A."",
            ""LastName"": ""Carver"",
            ""Preferred"": null,
            ""Hash"": ""45998249""
        }
    ],
    ""Balance"": [
        {
            ""UserID"": 5854,
            ""CafeteriaBalance"": null,
            ""CurrentBalance"": null,
            ""Hash"": ""19762634""
        }
    ],
    ""Sections"": [
        {
            ""StudentID"": 5856,
            ""ClassID"": 121,
            ""SectionID"": 146,
            ""ClassName"": ""Bible 8"",
            ""SubjectName"": ""Bible"",
            ""SectionName"": "" 8th Bible"",
            ""TeacherName"": ""Walsh, Nora"",
            ""PeriodGrade"": ""89"",
            ""OverallGrade"": ""89"",
            ""Hash"": ""21444498""
        },
        {
            ""StudentID"": 5856,
            ""ClassID"": 1060,
            ""SectionID"": 1420,
            ""ClassName"": ""SC History  2nd"",
            ""SubjectName"": ""SC History"",
            ""SectionName"": ""SC History ."",
            ""TeacherName"": ""Porter, Grace"",
            ""PeriodGrade"": ""95"",
            ""OverallGrade"": ""95"",
            ""Hash"": ""3275378""
        },
        {
            ""StudentID"": 5856,
            ""ClassID"": 1219,
            ""SectionID"": 1600,
            ""ClassName"": ""English I H  3rd"",
            ""SubjectName"": ""English I H"",
            ""SectionName"": ""English I H ."",
            ""TeacherName"": ""Bennett, Clara"",
            ""PeriodGrade"": ""98"",
            ""OverallGrade"": ""98"",
            ""Hash"": ""24674546""
        },
        {
            ""StudentID"": 5856,
            ""ClassID"": 1104,
            ""SectionID"": 1464,
            ""ClassName"": ""MS Spanish T TH"",
            ""SubjectName"": ""Spanish"",
            ""SectionName"": ""MS Spanish TTH"",
            ""TeacherName"": ""Hayes,  Lydia"",
            ""PeriodGrade"": null,
            ""OverallGrade"": null,
            ""Hash"": ""24822079""
        },
        {
            ""StudentID"": 5856,
            ""ClassID"": 1242,
            ""SectionID"": 1623,
            ""ClassName"": ""MS Art  I M W F"",
            ""SubjectName"": ""MS PE"",
            ""SectionName"": ""MS PE ."",
            ""TeacherName"": ""Dalton, Irene"",
            ""PeriodGrade"": ""100"",
            ""OverallGrade"": ""100"",
            ""Hash"": ""35001879""
        },
        {
            ""StudentID"": 5856,
            ""ClassID"": 811,
            ""SectionID"": 1104,
            ""ClassName"": ""Physical Science  7th"",
            ""SubjectName"": ""Physical Science"",
            ""SectionName"": ""Physical Science"",
            ""TeacherName"": ""Foster, Helen"",
            ""PeriodGrade"": ""98"",
            ""OverallGrade"": ""98"",
            ""Hash"": ""66319414""
        },
        {
            ""StudentID"": 5856,
            ""ClassID"": 721,
            ""SectionID"": 1006,
            ""ClassName"": ""Computer I  1st"",
            ""SubjectName"": ""Computer Science"",
            ""SectionName"": ""Computer Science ."",
            ""TeacherName"": ""Mercer, Alice"",
            ""PeriodGrade"": ""93"",
            ""OverallGrade"": ""93"",
            ""Hash"": ""12636831""
        },
        {
            ""StudentID"": 5856,
            ""ClassID"": 19,
            ""SectionID"": 34,
            ""ClassName"": ""Algebra I H 6th"",
            ""SubjectName"": ""Algebra I H"",
            ""SectionName"": "" Algebra I H"",
            ""TeacherName"": ""Quinn, Martha"",
            ""PeriodGrade"": ""95"",
            ""OverallGrade"": ""95"",
            ""Hash"": ""66634989""
        }
    ],
    ""Announcements"": [],
    ""Events"": [],
    ""PeriodGrades"": [
        {
            ""StudentID"": 5856,
            ""ClassID"": 19,
            ""SectionID"": 34,
            ""PeriodID"": 14,
            ""PeriodName"": ""1st 9 Weeks"",
            ""Grade"": ""95"",
            ""Weight"": 42.5,
            ""Absents"": 0,
            ""Tardies"": 0,
            ""Omitted"": 0,
            ""IsCurrent"": 1,
            ""Hash"": ""34411512""
        },
        {
            ""StudentID"": 5856,
            ""ClassID"": 121,
            ""SectionID"": 146,
            ""PeriodID"": 26,
            ""PeriodName"": ""1st 9 Weeks"",
            ""Grade"": ""89"",
            ""Weight"": 50,
            ""Absents"": 0,
            ""Tardies"": 0,
            ""Omitted"": 0,
            ""IsCurrent"": 1,
            ""Hash"": ""25584138""
        },
        {
            ""StudentID"": 5856,
            ""ClassID"": 721,
            ""SectionID"": 1006,
            ""PeriodID"": 26,
            ""PeriodName"": ""1st 9 Weeks"",
            ""Grade"": ""93"",
            ""Weight"": 50,
            ""Absents"": 0,
            ""Tardies"": 0,
            ""Omitted"": 0,
            ""IsCurrent"": 1,
            ""Hash"": ""20475105""
        },
        {
            ""StudentID"": 5856,
            ""ClassID"": 811,
            ""SectionID"": 1104,
            ""PeriodID"": 14,
            ""PeriodName"": ""1st 9 Weeks"",
            ""Grade"": ""98"",
            ""Weight"": 42.5,
            ""Absents"": 0,
            ""Tardies"": 0,
            ""Omitted"": 0,
            ""IsCurrent"": 1,
            ""Hash"": ""3496132""
        },
        {
            ""StudentID"": 5856,
            ""ClassID"": 1060,
            ""SectionID"": 1420,
            ""PeriodID"": 26,
            ""PeriodName"": ""1st 9 Weeks"",
            ""Grade"": ""95"",
            ""Weight"": 50,
            ""Absents"": 0,
            ""Tardies"": 0,
            ""Omitted"": 0,
            ""IsCurrent"": 1,
            ""Hash"": ""39906535""
        },
        {
            ""StudentID"": 5856,
            ""ClassID"": 1104,
            ""SectionID"": 1464,
            ""PeriodID"": 26,
            ""PeriodName"": ""1st 9 Weeks"",
            ""Grade"": null,
            ""Weight"": 50,
            ""Absents"": 0,
            ""Tardies"": 0,
            ""Omitted"": 0,
            ""IsCurrent"": 1,
            ""Hash"": ""2087520""
        },
        {
            ""StudentID"": 5856,
            ""ClassID"": 1219,
            ""SectionID"": 1600,
            ""PeriodID"": 14,
            ""PeriodName"": ""1st 9 Weeks"",
            ""Grade"": ""98"",
            ""Weight"": 42.5,
            ""Absents"": 0,
            ""Tardies"": 0,
            ""Omitted"": 0,
            ""IsCurrent"": 1,
            ""Hash"": ""9821160""
        },
        {
            ""StudentID"": 5856,
            ""ClassID"": 1242,
            ""SectionID"": 1623,
            ""PeriodID"": 26,
            ""PeriodName"": ""1st 9 Weeks"",
            ""Grade"": ""100"",
            ""Weight"": 50,
            ""Absents"": 0,
            ""Tardies"": 0,
            ""Omitted"": 0,
            ""IsCurrent"": 1,
            ""Hash"": ""6571444""
        }
    ],
    ""Assignments"": [
        {
            ""StudentID"": 5856,
            ""ClassID"": 1060,
            ""SectionID"": 1420,
            ""PeriodID"": 26,
            ""AssignmentID"": 129394,
            ""Omitted"": 0,
            ""Grade"": 100,
            ""AssignmentName"": ""Syllabus-signed"",
            ""AssignmentType"": ""Assignment"",
            ""TimesCounted"": 1,
            ""HomeWorkNotes"": null,
            ""DueDate"": ""1408406400"",
            ""Hash"": ""50776467""
        },
        {
            ""StudentID"": 5856,
            ""ClassID"": 19,
            ""SectionID"": 34,
            ""PeriodID"": 14,
            ""AssignmentID"": 129548,
            ""Omitted"": 0,
            ""Grade"": 100,
            ""AssignmentName"": ""Homework 9 weeks"",
            ""AssignmentType"": ""Homework"",
            ""TimesCounted"": 1,
            ""HomeWorkNotes"": null,
            ""DueDate"": ""1408752000"",
            ""Hash"": ""13915302""
        },
        {
            ""StudentID"": 5856,
            ""ClassID"": 19,
            ""SectionID"": 34,
            ""PeriodID"": 14,
            ""AssignmentID"": 129962,
            ""Omitted"": 0,
            ""Grade"": 100,
            ""AssignmentName"": ""Participation"",
            ""AssignmentType"": ""Tests"",
            ""TimesCounted"": 1,
            ""HomeWorkNotes"": null,
            ""DueDate"": ""1409356800"",
            ""Hash"": ""20631780""
        },
        {
            ""StudentID"": 5856,
            ""ClassID"": 19,
            ""SectionID"": 34,
            ""PeriodID"": 14,
            ""AssignmentID"": 129964,
            ""Omitted"": 0,
            ""Grade"": 80,
            ""AssignmentName"": ""quiz 8/26"",
            ""AssignmentType"": ""Quizzes/Notebook"",
            ""TimesCounted"": 1,
            ""HomeWorkNotes"": null,
            ""DueDate"": ""1409011200"",
            ""Hash"": ""14306733""
        },
        {
            ""StudentID"": 5856,
            ""ClassID"": 19,
            ""SectionID"": 34,
            ""PeriodID"": 14,
            ""AssignmentID"": 129966,
            ""Omitted"": 0,
            ""Grade"": 88,
            ""AssignmentName"": ""quiz"",
            ""AssignmentType"": ""Quizzes/Notebook"",
            ""TimesCounted"": 1,
            ""HomeWorkNotes"": null,
            ""DueDate"": ""1409097600"",
            ""Hash"": ""47640491""
        },
        {
            ""StudentID"": 5856,
            ""ClassID"": 1242,
            ""SectionID"": 1623,
            ""PeriodID"": 26,
            ""AssignmentID"": 130128,
            ""Omitted"": 0,
            ""Grade"": 100,
            ""AssignmentName"": ""Participation"",
            ""AssignmentType"": ""Assignment"",
            ""TimesCounted"": 1,
            ""HomeWorkNotes"": null,
            ""DueDate"": ""1409529600"",
            ""Hash"": ""65968462""
        },
        {
            ""StudentID"": 5856,
            ""ClassID"": 1060,
            ""SectionID"": 1420,
            ""PeriodID"": 26,
            ""AssignmentID"": 130188,
            ""Omitted"": 0,
            ""Grade"": 100,
            ""AssignmentName"": ""Participation"",
            ""AssignmentType"": ""Assignment"",
            ""TimesCounted"": 3,
            ""HomeWorkNotes"": null,
            ""DueDate"": ""1409529600"",
            ""Hash"": ""55529990""
        },
        {
            ""StudentID"": 5856,
            ""ClassID"": 1060,
            ""SectionID"": 1420,
            ""PeriodID"": 26,
            ""AssignmentID"": 130190,
            ""Omitted"": 0,
            ""Grade"": 99,
            ""AssignmentName"": ""Chp 1 section 1 quiz"",
            ""AssignmentType"": ""Assignment"",
            ""TimesCounted"": 2,
            ""HomeWorkNotes"": null,
            ""DueDate"": ""1409529600"",
            ""Hash"": ""6364063""
        },
        {
            ""StudentID"": 5856,
            ""ClassID"": 1060,
            ""SectionID"": 1420,
            ""PeriodID"": 26,
            ""AssignmentID"": 130192,
            ""Omitted"": 0,
            ""Grade"": 89,
            ""AssignmentName"": ""Gullah  pg 15"",
            ""AssignmentType"": ""Assignment"",
            ""TimesCounted"": 1,
            ""HomeWorkNotes"": null,
            ""DueDate"": ""1409529600"",
            ""Hash"": ""36467169""
        },
        {
            ""StudentID"": 5856,
            ""ClassID"": 1060,
            ""SectionID"": 1420,
            ""PeriodID"": 26,
            ""AssignmentID"": 130194,
            ""Omitted"": 0,
            ""Grade"": 85,
            ""AssignmentName"": ""Chp 1 section 2"",
            ""AssignmentType"": ""Assignment"",
            ""TimesCounted"": 2,
            ""HomeWorkNotes"": null,
            ""DueDate"": ""1409529600"",
            ""Hash"": ""33206726""
        },
        {
            ""StudentID"": 5856,
            ""ClassID"": 1060,
            ""SectionID"": 1420,
            ""PeriodID"": 26,
            ""AssignmentID"": 130196,
            ""Omitted"": 0,
            ""Grade"": 92,
            ""AssignmentName"": ""Jim Rice pg 17"",
            ""AssignmentType"": ""Assignment"",
            ""TimesCounted"": 1,
            ""HomeWorkNotes"": null,
            ""DueDate"": ""1409529600"",
            ""Hash"": ""9562748""
        },
        {
            ""StudentID"": 5856,
            ""ClassID"": 1060,
            ""SectionID"": 1420,
            ""PeriodID"": 26,
            ""AssignmentID"": 130198,
            ""Omitted"": 0,
            ""Grade"": 95,
            ""AssignmentName"": ""Chp 1 test"",
            ""AssignmentType"": ""Assignment"",
            ""TimesCounted"": 3,
            ""HomeWorkNotes"": null,
            ""DueDate"": ""1409529600"",
            ""Hash"": ""55849850""
        },
        {
            ""StudentID"": 5856,
            ""ClassID"": 121,
            ""SectionID"": 146,
            ""PeriodID"": 26,
            ""AssignmentID"": 130324,
            ""Omitted"": 0,
            ""Grade"": 81,
            ""AssignmentName"": ""Quiz 1"",
            ""AssignmentType"": ""Quiz/Daily Gr./Homework"",
            ""TimesCounted"": 1,
            ""HomeWorkNotes"": null,
            ""DueDate"": ""1409270400"",
            ""Hash"": ""28434404""
        },
        {
            ""StudentID"": 5856,
            ""ClassID"": 121,
            ""SectionID"": 146,
            ""PeriodID"": 26,
            ""AssignmentID"": 130326,
            ""Omitted"": 0,
            ""Grade"": 100,
            ""AssignmentName"": ""Psalm 32:7"",
            ""AssignmentType"": ""Test/Proj./Essay/Scripture"",
            ""TimesCounted"": 1,
            ""HomeWorkNotes"": null,
            ""DueDate"": ""1409270400"",
            ""Hash"": ""15816831""
        },
        {
            ""StudentID"": 5856,
            ""ClassID"": 121,
            ""SectionID"": 146,
            ""PeriodID"": 26,
            ""AssignmentID"": 130332,
            ""Omitted"": 0,
            ""Grade"": 0,
            ""AssignmentName"": ""mark"",
            ""AssignmentType"": ""Quiz/Daily Gr./Homework"",
            ""TimesCounted"": 1,
            ""HomeWorkNotes"": null,
            ""DueDate"": ""1409616000"",
            ""Hash"": ""17619575""
        },
        {
            ""StudentID"": 5856,
            ""ClassID"": 1219,
            ""SectionID"": 1600,
            ""PeriodID"": 14,
            ""AssignmentID"": 130348,
            ""Omitted"": 0,
            ""Grade"": 100,
            ""AssignmentName"": ""Huck Finn 1-6"",
            ""AssignmentType"": ""Homework/Paricipation"",
            ""TimesCounted"": 1,
            ""HomeWorkNotes"": null,
            ""DueDate"": ""1408924800"",
            ""Hash"": ""7791149""
        },
        {
            ""StudentID"": 5856,
            ""ClassID"": 1219,
            ""SectionID"": 1600,
            ""PeriodID"": 14,
            ""AssignmentID"": 130350,
            ""Omitted"": 0,
            ""Grade"": 100,
            ""AssignmentName"": ""Huck Finn 7-12"",
            ""AssignmentType"": ""Homework/Paricipation"",
            ""TimesCounted"": 1,
            ""HomeWorkNotes"": null,
            ""DueDate"": ""1409270400"",
            ""Hash"": ""718435""
        },
        {
            ""StudentID"": 5856,
            ""ClassID"": 1219,
            ""SectionID"": 1600,
            ""PeriodID"": 14,
            ""AssignmentID"": 130352,
            ""Omitted"": 0,
            ""Grade"": 100,
            ""AssignmentName"": ""Huck Finn 13-16"",
            ""AssignmentType"": ""Homework/Paricipation"",
            ""TimesCounted"": 1,
            ""HomeWorkNotes"": null,
            ""DueDate"": ""1409616000"",
            ""Hash"": ""49572074""
        },
        {
            ""StudentID"": 5856,
            ""ClassID"": 1219,
            ""SectionID"": 1600,
            ""PeriodID"": 14,
            ""AssignmentID"": 130354,
            ""Omitted"": 0,
            ""Grade"": 97,
            ""AssignmentName"": ""Summer Reading"",
            ""AssignmentType"": ""Projects"",
            ""TimesCounted"": 1,
            ""HomeWorkNotes"": null,
            ""DueDate"": ""1408492800"",
            ""Hash"": ""65029927""
        },
        {
            ""StudentID"": 5856,
            ""ClassID"": 721,
            ""SectionID"": 1006,
            ""PeriodID"": 26,
            ""AssignmentID"": 130422,
            ""Omitted"": 0,
            ""Grade"": 85,
            ""AssignmentName"": ""Quiz 1"",
            ""AssignmentType"": ""Quiz"",
            ""TimesCounted"": 1,
            ""HomeWorkNotes"": null,
            ""DueDate"": ""1409702400"",
            ""Hash"": ""57879978""
        },
        {
            ""StudentID"": 5856,
            ""ClassID"": 721,
            ""SectionID"": 1006,
            ""PeriodID"": 26,
            ""AssignmentID"": 130668,
            ""Omitted"": 0,
            ""Grade"": 100,
            ""AssignmentName"": ""Daily Participation Week 3"",
            ""AssignmentType"": ""Participation"",
            ""TimesCounted"": 1,
            ""HomeWorkNotes"": null,
            ""DueDate"": ""1409875200"",
            ""Hash"": ""34295568""
        },
        {
            ""StudentID"": 5856,
            ""ClassID"": 721,
            ""SectionID"": 1006,
            ""PeriodID"": 26,
            ""AssignmentID"": 130670,
            ""Omitted"": 0,
            ""Grade"": 0,
            ""AssignmentName"": ""Daily Grade Week 3"",
            ""AssignmentType"": ""Daily Grade"",
            ""TimesCounted"": 1,
            ""HomeWorkNotes"": null,
            ""DueDate"": 0,
            ""Hash"": ""17583989""
        },
        {
            ""StudentID"": 5856,
            ""ClassID"": 811,
            ""SectionID"": 1104,
            ""PeriodID"": 14,
            ""AssignmentID"": 130714,
            ""Omitted"": 0,
            ""Grade"": 100,
            ""AssignmentName"": ""homework average"",
            ""AssignmentType"": ""Homework/Partiipation"",
            ""TimesCounted"": 1,
            ""HomeWorkNotes"": null,
            ""DueDate"": ""1410048000"",
            ""Hash"": ""5335740""
        },
        {
            ""StudentID"": 5856,
            ""ClassID"": 811,
            ""SectionID"": 1104,
            ""PeriodID"": 14,
            ""AssignmentID"": 130718,
            ""Omitted"": 0,
            ""Grade"": 100,
            ""AssignmentName"": ""tower lab"",
            ""AssignmentType"": ""Quiz, Worksheets, lab report"",
            ""TimesCounted"": 1,
            ""HomeWorkNotes"": null,
            ""DueDate"": ""1410048000"",
            ""Hash"": ""32621792""
        },
        {
            ""StudentID"": 5856,
            ""ClassID"": 811,
            ""SectionID"": 1104,
            ""PeriodID"": 14,
            ""AssignmentID"": 130720,
            ""Omitted"": 0,
            ""Grade"": 100,
            ""AssignmentName"": ""flower lab"",
            ""AssignmentType"": ""Quiz, Worksheets, lab report"",
            ""TimesCounted"": 1,
            ""HomeWorkNotes"": null,
            ""DueDate"": ""1410048000"",
            ""Hash"": ""36311194""
        },
        {
            ""StudentID"": 5856,
            ""ClassID"": 811,
            ""SectionID"": 1104,
            ""PeriodID"": 14,
            ""AssignmentID"": 130722,
            ""Omitted"": 0,
            ""Grade"": 90,
            ""AssignmentName"": ""quiz 1.1-1,2"",
            ""AssignmentType"": ""Quiz, Worksheets, lab report"",
            ""TimesCounted"": 1,
            ""HomeWorkNotes"": null,
            ""DueDate"": ""1410048000"",
            ""Hash"": ""22444434""
        }
    ],
    ""LessonPlans"": [
        {
            ""StudentID"": 5856,
            ""LessonPlanID"": 18253,
            ""SectionID"": 1464,
            ""Date"": ""1409616000"",
            ""Title"": ""Sept 2"",
            ""URL"": null,
            ""HomeWork"": null,
            ""Hash"": ""5162086""
        },
        {
            ""StudentID"": 5856,
            ""LessonPlanID"": 18254,
            ""SectionID"": 1464,
            ""Date"": ""1409788800"",
            ""Title"": ""Sept 4"",
            ""URL"": null,
            ""HomeWork"": null,
            ""Hash"": ""20639679""
        },
        {
            ""StudentID"": 5856,
            ""LessonPlanID"": 18425,
            ""SectionID"": 1104,
            ""Date"": ""1409616000"",
            ""Title"": ""The Metric System"",
            ""URL"": null,
            ""HomeWork"": ""worksheet on prefixes "",
            ""Hash"": ""14851760""
        },
        {
            ""StudentID"": 5856,
            ""LessonPlanID"": 18439,
            ""SectionID"": 1104,
            ""Date"": ""1409702400"",
            ""Title"": ""review work"",
            ""URL"": null,
            ""HomeWork"": ""finsh work sheet if not finished in class turn in next day."",
            ""Hash"": ""18138543""
        },
        {
            ""StudentID"": 5856,
            ""LessonPlanID"": 18440,
            ""SectionID"": 1104,
            ""Date"": ""1409788800"",
            ""Title"": ""review work"",
            ""URL"": null,
            ""HomeWork"": ""finsh work sheet if not finished in class turn in next day."",
            ""Hash"": ""43599958""
        },
        {
            ""StudentID"": 5856,
            ""LessonPlanID"": 18441,
            ""SectionID"": 1104,
            ""Date"": ""1409875200"",
            ""Title"": ""review work"",
            ""URL"": null,
            ""HomeWork"": ""finsh work sheet if not finished in class turn in next day."",
            ""Hash"": ""55607095""
        },
        {
            ""StudentID"": 5856,
            ""LessonPlanID"": 18442,
            ""SectionID"": 34,
            ""Date"": ""1409529600"",
            ""Title"": ""Al  I H 6th"",
            ""URL"": null,
            ""HomeWork"": null,
            ""Hash"": ""11684356""
        },
        {
            ""StudentID"": 5856,
            ""LessonPlanID"": 18443,
            ""SectionID"": 34,
            ""Date"": ""1409616000"",
            ""Title"": ""Al I H 6th"",
            ""URL"": null,
            ""HomeWork"": ""problem set 6, pg 32-33\r\n\r\n9th graders odds?"",
            ""Hash"": ""914238""
        },
        {
            ""StudentID"": 5856,
            ""LessonPlanID"": 18444,
            ""SectionID"": 34,
            ""Date"": ""1409702400"",
            ""Title"": ""Al I H 6th"",
            ""URL"": null,
            ""HomeWork"": null,
            ""Hash"": ""63082426""
        },
        {
            ""StudentID"": 5856,
            ""LessonPlanID"": 18445,
            ""SectionID"": 34,
            ""Date"": ""1409788800"",
            ""Title"": ""Al I H 6th"",
            ""URL"": null,
            ""HomeWork"": null,
            ""Hash"": ""57720120""
        },
        {
            ""StudentID"": 5856,
            ""LessonPlanID"": 18446,
            ""SectionID"": 34,
            ""Date"": ""1409875200"",
            ""Title"": ""AL I H 6th"",
            ""URL"": null,
            ""HomeWork"": null,
            ""Hash"": ""23265349""
        },
        {
            ""StudentID"": 5856,
            ""LessonPlanID"": 18466,
            ""SectionID"": 1420,
            ""Date"": ""1409529600"",
            ""Title"": ""SC History"",
            ""URL"": null,
            ""HomeWork"": null,
            ""Hash"": ""61805229""
        },
        {
            ""StudentID"": 5856,
            ""LessonPlanID"": 18467,
            ""SectionID"": 1420,
            ""Date"": ""1409616000"",
            ""Title"": ""SC History"",
            ""URL"": null,
            ""HomeWork"": ""Treaty of Beaufort, 1787--7 sentence summary.\r\nRegions map (quiz grade)"",
            ""Hash"": ""36702403""
        },
        {
            ""StudentID"": 5856,
            ""LessonPlanID"": 18468,
            ""SectionID"": 1420,
            ""Date"": ""1409702400"",
            ""Title"": ""SC History"",
            ""URL"": null,
            ""HomeWork"": ""Treaty of Beaufort 1787-7 sent summary\r\nBegin studying for section 1 quiz"",
            ""Hash"": ""49437874""
        },
        {
            ""StudentID"": 5856,
            ""LessonPlanID"": 18469,
            ""SectionID"": 1420,
            ""Date"": ""1409788800"",
            ""Title"": ""SC History"",
            ""URL"": null,
            ""HomeWork"": ""peach project--extra credit writing due"",
            ""Hash"": ""55770146""
        },
        {
            ""StudentID"": 5856,
            ""LessonPlanID"": 18471,
            ""SectionID"": 1420,
            ""Date"": ""1409875200"",
            ""Title"": ""SC History"",
            ""URL"": null,
            ""HomeWork"": null,
            ""Hash"": ""22934893""
        },
        {
            ""StudentID"": 5856,
            ""LessonPlanID"": 18493,
            ""SectionID"": 146,
            ""Date"": ""1410134400"",
            ""Title"": ""Genesis"",
            ""URL"": null,
            ""HomeWork"": ""memory verse"",
            ""Hash"": ""39003809""
        },
        {
            ""StudentID"": 5856,
            ""LessonPlanID"": 18494,
            ""SectionID"": 146,
            ""Date"": ""1410220800"",
            ""Title"": ""Genesis"",
            ""URL"": null,
            ""HomeWork"": ""memory verse"",
            ""Hash"": ""6908309""
        },
        {
            ""StudentID"": 5856,
            ""LessonPlanID"": 18495,
            ""SectionID"": 146,
            ""Date"": ""1410307200"",
            ""Title"": ""chapel"",
            ""URL"": null,
            ""HomeWork"": null,
            ""Hash"": ""6911309""
        },
        {
            ""StudentID"": 5856,
            ""LessonPlanID"": 18496,
            ""SectionID"": 146,
            ""Date"": ""1410393600"",
            ""Title"": ""Genesis"",
            ""URL"": null,
            ""HomeWork"": ""memory verse"",
            ""Hash"": ""7118319""
        },
        {
            ""StudentID"": 5856,
            ""LessonPlanID"": 18497,
            ""SectionID"": 146,
            ""Date"": ""1410480000"",
            ""Title"": ""Genesis"",
            ""URL"": null,
            ""HomeWork"": ""none"",
            ""Hash"": ""21401988""
        },
        {
            ""StudentID"": 5856,
            ""LessonPlanID"": 18503,
            ""SectionID"": 1006,
            ""Date"": ""1409616000"",
            ""Title"": ""Unit A Computer and Internet Basics: Sections 1 &"",
            ""URL"": ""http://BestBuy.com, Dell.com,"",
            ""HomeWork"": ""none"",
            ""Hash"": ""342225""
        },
        {
            ""StudentID"": 5856,
            ""LessonPlanID"": 18505,
            ""SectionID"": 1006,
            ""Date"": ""1409702400"",
            ""Title"": ""Quiz 1 Computer History and Dissection"",
            ""URL"": ""http://www.cnn.com/TECH/"",
            ""HomeWork"": ""none"",
            ""Hash"": ""23613557""
        },
        {
            ""StudentID"": 5856,
            ""LessonPlanID"": 18507,
            ""SectionID"": 1006,
            ""Date"": ""1409788800"",
            ""Title"": ""Unit A Computer and Internet Basics: How to Protec"",
            ""URL"": ""http://www.cnn.com/TECH/"",
            ""HomeWork"": ""none"",
            ""Hash"": ""18722721""
        },
        {
            ""StudentID"": 5856,
            ""LessonPlanID"": 18513,
            ""SectionID"": 1006,
            ""Date"": ""1409875200"",
            ""Title"": ""Quiz 2: Unit A Computer and Internet Basics"",
            ""URL"": ""http://www.cnn.com/TECH/"",
            ""HomeWork"": ""none"",
            ""Hash"": ""16799389""
        },
        {
            ""StudentID"": 5856,
            ""LessonPlanID"": 18653,
            ""SectionID"": 34,
            ""Date"": ""1410134400"",
            ""Title"": ""AL H I"",
            ""URL"": null,
            ""HomeWork"": ""L7, pgs.35-36, #1-30"",
            ""Hash"": ""18307158""
        },
        {
            ""StudentID"": 5856,
            ""LessonPlanID"": 18654,
            ""SectionID"": 34,
            ""Date"": ""1410220800"",
            ""Title"": ""AL H I"",
            ""URL"": null,
            ""HomeWork"": ""Review lessons 1-4\r\nturn in notebook Wed."",
            ""Hash"": ""55234378""
        },
        {
            ""StudentID"": 5856,
            ""LessonPlanID"": 18655,
            ""SectionID"": 34,
            ""Date"": ""1410307200"",
            ""Title"": ""AL H I"",
            ""URL"": null,
            ""HomeWork"": ""read through lesson 8 text"",
            ""Hash"": ""53075701""
        },
        {
            ""StudentID"": 5856,
            ""LessonPlanID"": 18656,
            ""SectionID"": 34,
            ""Date"": ""1410393600"",
            ""Title"": ""AL H I"",
            ""URL"": null,
            ""HomeWork"": ""pg.42, #1-30"",
            ""Hash"": ""38344730""
        },
        {
            ""StudentID"": 5856,
            ""LessonPlanID"": 18657,
            ""SectionID"": 34,
            ""Date"": ""1410480000"",
            ""Title"": ""AL H I"",
            ""URL"": null,
            ""HomeWork"": ""pgs. 45-46, #1-30"",
            ""Hash"": ""28540692""
        },
        {
            ""StudentID"": 5856,
            ""LessonPlanID"": 18683,
            ""SectionID"": 1006,
            ""Date"": ""1410134400"",
            ""Title"": ""Microsoft Word Basics"",
            ""URL"": null,
            ""HomeWork"": ""none"",
            ""Hash"": ""23150715""
        },
        {
            ""StudentID"": 5856,
            ""LessonPlanID"": 18688,
            ""SectionID"": 1006,
            ""Date"": ""1410220800"",
            ""Title"": ""Using a Word Processor"",
            ""URL"": null,
            ""HomeWork"": ""none"",
            ""Hash"": ""53895513""
        },
        {
            ""StudentID"": 5856,
            ""LessonPlanID"": 18690,
            ""SectionID"": 1006,
            ""Date"": ""1410307200"",
            ""Title"": ""Using a Word Processor Continued"",
            ""URL"": null,
            ""HomeWork"": ""none"",
            ""Hash"": ""27802924""
        },
        {
            ""StudentID"": 5856,
            ""LessonPlanID"": 18692,
            ""SectionID"": 1006,
            ""Date"": ""1410393600"",
            ""Title"": ""Chapter 2 Review Questions"",
            ""URL"": null,
            ""HomeWork"": ""none"",
            ""Hash"": ""39353595""
        },
        {
            ""StudentID"": 5856,
            ""LessonPlanID"": 18694,
            ""SectionID"": 1006,
            ""Date"": ""1410480000"",
            ""Title"": ""Exercise 15: Grand Opening Flyer"",
            ""URL"": null,
            ""HomeWork"": ""none"",
            ""Hash"": ""31043514""
        },
        {
            ""StudentID"": 5856,
            ""LessonPlanID"": 18723,
            ""SectionID"": 1420,
            ""Date"": ""1410134400"",
            ""Title"": ""SC History"",
            ""URL"": null,
            ""HomeWork"": ""Hw Cooks Mountain pg. 39-7 sentence paragraph\r\nStudy for quiz section 1\r\n\r\n\r\n\r\n"",
            ""Hash"": ""61627711""
        },
        {
            ""StudentID"": 5856,
            ""LessonPlanID"": 18724,
            ""SectionID"": 1420,
            ""Date"": ""1410220800"",
            ""Title"": ""SC History"",
            ""URL"": null,
            ""HomeWork"": ""Study for quiz section 2--waterways"",
            ""Hash"": ""24453635""
        },
        {
            ""StudentID"": 5856,
            ""LessonPlanID"": 18725,
            ""SectionID"": 1420,
            ""Date"": ""1410307200"",
            ""Title"": ""SC History"",
            ""URL"": null,
            ""HomeWork"": ""Waterways map--is a take home quiz grade\r\nto be completed neatly refer to page 629 in the back of the book.  Map should be the size of a normal sheet of computer paper (tracing paper may be used)."",
            ""Hash"": ""9579259""
        },
        {
            ""StudentID"": 5856,
            ""LessonPlanID"": 18726,
            ""SectionID"": 1420,
            ""Date"": ""1410393600"",
            ""Title"": ""SC History"",
            ""URL"": null,
            ""HomeWork"": ""Study for Climate-quiz"",
            ""Hash"": ""56989110""
        },
        {
            ""StudentID"": 5856,
            ""LessonPlanID"": 18727,
            ""SectionID"": 1420,
            ""Date"": ""1410480000"",
            ""Title"": ""SC History"",
            ""URL"": null,
            ""HomeWork"": ""none--as long as project is complete"",
            ""Hash"": ""39934485""
        },
        {
            ""StudentID"": 5856,
            ""LessonPlanID"": 18837,
            ""SectionID"": 1104,
            ""Date"": ""1410393600"",
            ""Title"": ""test"",
            ""URL"": null,
            ""HomeWork"": null,
            ""Hash"": ""4016079""
        },
        {
            ""StudentID"": 5856,
            ""LessonPlanID"": 18845,
            ""SectionID"": 1104,
            ""Date"": ""1410307200"",
            ""Title"": ""test review"",
            ""URL"": null,
            ""HomeWork"": ""test tomorrow "",
            ""Hash"": ""8674052""
        },
        {
            ""StudentID"": 5856,
            ""LessonPlanID"": 18852,
            ""SectionID"": 1104,
            ""Date"": ""1410134400"",
            ""Title"": ""dimensional anlysis"",
            ""URL"": null,
            ""HomeWork"": ""quiz on conversions "",
            ""Hash"": ""61638686""
        },
        {
            ""StudentID"": 5856,
            ""LessonPlanID"": 18862,
            ""SectionID"": 1104,
            ""Date"": ""1410220800"",
            ""Title"": ""density and measurement lab"",
            ""URL"": null,
            ""HomeWork"": ""chapter review questions due wednesday\r\ntest Thursday"",
            ""Hash"": ""25210957""
        },
        {
            ""StudentID"": 5856,
            ""LessonPlanID"": 18863,
            ""SectionID"": 1104,
            ""Date"": ""1410480000"",
            ""Title"": ""density and measurement lab"",
            ""URL"": null,
            ""HomeWork"": ""chapter review questions due wednesday\r\n "",
            ""Hash"": ""61834433""
        },
        {
            ""StudentID"": 5856,
            ""LessonPlanID"": 18932,
            ""SectionID"": 1600,
            ""Date"": ""1410134400"",
            ""Title"": ""ENG I H"",
            ""URL"": null,
            ""HomeWork"": ""Review notes on questions to ask when writing/revising from chapter 1: quiz on Thursday\r\n\r\nHuck Finn, chapters 20-25 for Friday; answer study questions"",
            ""Hash"": ""38717446""
        },
        {
            ""StudentID"": 5856,
            ""LessonPlanID"": 18933,
            ""SectionID"": 1600,
            ""Date"": ""1410220800"",
            ""Title"": ""ENG I H"",
            ""URL"": null,
            ""HomeWork"": ""Huck Finn, chapters 20-25 for Friday; answer study questions\r\n\r\nWriting assignment: Planning web"",
            ""Hash"": ""54258084""
        },
        {
            ""StudentID"": 5856,
            ""LessonPlanID"": 18934,
            ""SectionID"": 1600,
            ""Date"": ""1410307200"",
            ""Title"": ""ENG I H"",
            ""URL"": null,
            ""HomeWork"": ""Huck Finn, chapters 20-25 for Friday; answer study questions\r\n\r\nWriting assignment: Audience checklist, due Friday"",
            ""Hash"": ""52820309""
        },
        {
            ""StudentID"": 5856,
            ""LessonPlanID"": 18935,
            ""SectionID"": 1600,
            ""Date"": ""1410393600"",
            ""Title"": ""ENG I H"",
            ""URL"": null,
            ""HomeWork"": ""Huck Finn, chapters 20-25 for Friday; answer study questions\r\n\r\nWriting assignment: Audience checklist, due Friday"",
            ""Hash"": ""20722695""
        },
        {
            ""StudentID"": 5856,
            ""LessonPlanID"": 18936,
            ""SectionID"": 1600,
            ""Date"": ""1410480000"",
            ""Title"": ""ENG I H"",
            ""URL"": null,
            ""HomeWork"": ""Huck Finn, chapters 26-29 for Monday, with questions"",
            ""Hash"": ""20579825""
        },
        {
            ""StudentID"": 5856,
            ""LessonPlanID"": 18937,
            ""SectionID"": 1600,
            ""Date"": ""1410739200"",
            ""Title"": ""ENG I Honors"",
            ""URL"": null,
            ""HomeWork"": null,
            ""Hash"": ""10721783""
        }
    ],
    ""ClassAttend"": [],
    ""DailyAttend"": [],
    ""Mint"": [
        {
            ""isMintActive"": 1,
            ""isVanco"": 1,
            ""Hash"": ""1605534""
        }
    ],
    ""ParentInfo"": [
        {
            ""ParentID"": 5854,
            ""FullName"": ""Carver, Paul"",
            ""FirstName"": ""Paul"",
            ""MiddleName"": null,
            ""LastName"": ""Carver"",
            ""Preferred"": null,
            ""Hash"": ""43673042""
        }
    ],
    ""PendingPayments"": [],
    ""Errors"": null
}";
        }
    }
}
