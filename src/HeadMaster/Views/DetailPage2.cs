/*
 * Builds a page for a model object passed in directly, choosing a layout from the model's runtime
 * type. GetModelKind maps only LessonPlanViewModel to a kind, so lesson plans get a table and
 * every other type gets a placeholder label naming its type; CanDisplayModel lets callers test for
 * this first.
 */
using System;
using Xamarin.Forms;
using HeadMaster.Models;
using HeadMaster.ViewModels;
using Common;

namespace HeadMaster.Views
{
    public class DetailPage2 : BasePage
    {
        private object model;

        /// <summary>
        /// Recomputed from the model's runtime type on each read.
        /// </summary>
        public ModelKind Kind
        {
            get 
            {
                return GetModelKind(model.GetType()); 
            }
        }

        public DetailPage2(object model)
        {
            this.model = model;

            View layout;

            // Only the LessonPlan case can be reached through GetModelKind; the other named cases
            // delegate to the placeholder anyway.
            switch (Kind)
            {
                case ModelKind.LessonPlan:
                    layout = InitalizeLessonPlanControls();
                    break;
                case ModelKind.Assignment:
                    layout = InitalizeAssignmentControls();
                    break;
                case ModelKind.Event:
                    layout = InitalizeEventControls();
                    break;
                case ModelKind.Announcement:
                    layout = InitalizeAnnouncementControls();
                    break;
                default:
                    layout = InitalizeControls();
                    break;
            }

            Content = layout; 
        }

        /// <summary>
        /// Returns false for null and for any type without a mapped kind, which is every type but
        /// LessonPlanViewModel.
        /// </summary>
        public static bool CanDisplayModel(object model)
        {
            if (model == null)
                return false;

            ModelKind kind = GetModelKind(model.GetType());

            return kind != ModelKind.Unknown;
        }

        public static ModelKind GetModelKind<TModel>()
        {
            return GetModelKind(typeof(TModel));
        }

        /// <summary>
        /// Matches the exact type only, so a subclass of LessonPlanViewModel yields Unknown.
        /// </summary>
        public static ModelKind GetModelKind(Type dataType)
        {
            if (dataType == typeof(LessonPlanViewModel))
                return ModelKind.LessonPlan;

            return ModelKind.Unknown;
        }

        private View InitalizeControls()
        {
			// Shows the model's type name followed by "Not Implemented", filled in through the
			// FormatWith extension.
			var layout = new StackLayout { 
					Spacing = 20, 
					Padding = 50, 
					VerticalOptions = LayoutOptions.Center,
					Children = {
						new Label { Text = "{0} Not Implemented".FormatWith(model.GetType().Name) }
					}
				};

            return layout;
        }

        private View InitalizeLessonPlanControls()
        {
            // A typed local hides the field; the cast succeeds because Kind already matched this
            // type.
            HeadMaster.ViewModels.LessonPlanViewModel model = (this.model as HeadMaster.ViewModels.LessonPlanViewModel);

            Title = model.Title;

            var layout = new TableView 
            { 
                Intent = TableIntent.Data,

                Root = new TableRoot("Homework Details"){  
                    new TableSection { 
                        // Section must be set, since its names are read directly; the due date
                        // converts a Unix timestamp and shows it with the "m" month-day pattern.
                        new LabelCell{ Text = "class", Detail = model.Section.ClassName }, 
                        new LabelCell{ Text = "teacher", Detail = model.Section.TeacherName }, 
                        new LabelCell{ Text = "due", Detail = Common.DateTimeExtensions.UnixTimeStampToDateTime(model.Date).ToString("m") }
                    }
                }
            };

            // The notes section is added only when the homework text is not blank.
            if (!string.IsNullOrWhiteSpace(model.HomeWork))
            {
                TableSection notes = new TableSection("Details"){ 
                        new LabelCell{ Text = "notes", Detail = model.HomeWork }
                    };

                layout.Root.Add(notes);
            }

            return layout;
        }

        private View InitalizeAssignmentControls()
        {
            return InitalizeControls();
        }

        private View InitalizeEventControls()
        {
            return InitalizeControls();
        }

        private View InitalizeAnnouncementControls()
        {
            return InitalizeControls();
        }

    }
    //end DetailPage2
}
