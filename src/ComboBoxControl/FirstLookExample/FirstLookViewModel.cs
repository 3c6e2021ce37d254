/*
 * Holds the three option lists a job search is narrowed by, the chosen position in each, and the
 * Find Jobs command. The command and the notice flag depend on each other. Running the command
 * opens the notice. While the notice is open, the command reports that it cannot run. A one-shot
 * timer closes the notice again, and the setter then tells the command to re-evaluate so the
 * button comes back.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace TORRIVEX.Examples.ComboBoxControl.FirstLookExample
{
    /// <summary>
    /// The skills, job types and times a job search is narrowed to. Find Jobs tells that the
    /// search started and takes the notice away again after a moment.
    /// </summary>
    public class FirstLookViewModel : ViewModelBase
    {
        /// <summary>
        /// The delay before the timer's single tick closes the notice.
        /// </summary>
        private static readonly TimeSpan NotificationTime = TimeSpan.FromSeconds(1.5);

        /// <summary>
        /// -1 is the "nothing chosen" position. Each index otherwise points into Skills, JobTypes
        /// or Times respectively, so 0 in SelectedSkillIndex means "C#".
        /// </summary>
        private int selectedSkillIndex = -1;
        private int selectedJobTypeIndex = -1;
        private int selectedTimeIndex = -1;
        private bool isJobSearchNotificationOpen;

        public FirstLookViewModel()
        {
            this.Skills = new List<string> { "C#", "Xamarin", "JavaScript", "SQL", "Python", "Java", "UI/UX Design", "Project Management" };
            this.JobTypes = new List<string> { "Full-time", "Part-time", "Contract", "Internship", "Remote" };
            this.Times = new List<string> { "Any time", "Past 24 hours", "Past week", "Past month" };
            // The can-execute check reads the notice flag, so a second search cannot start until
            // the first notice has gone.
            this.SearchJobButtonCommand = new Command(this.SearchJob, () => !this.IsJobSearchNotificationOpen);
        }

        public List<string> Skills { get; }

        public List<string> JobTypes { get; }

        public List<string> Times { get; }

        public int SelectedSkillIndex
        {
            get { return this.selectedSkillIndex; }
            set { this.UpdateValue(ref this.selectedSkillIndex, value); }
        }

        public int SelectedJobTypeIndex
        {
            get { return this.selectedJobTypeIndex; }
            set { this.UpdateValue(ref this.selectedJobTypeIndex, value); }
        }

        public int SelectedTimeIndex
        {
            get { return this.selectedTimeIndex; }
            set { this.UpdateValue(ref this.selectedTimeIndex, value); }
        }

        public bool IsJobSearchNotificationOpen
        {
            get
            {
                return this.isJobSearchNotificationOpen;
            }
            set
            {
                // The command is re-queried only when UpdateValue reports a real change. Without
                // ChangeCanExecute, a bound button would keep its old enabled state after the flag
                // flips.
                if (this.UpdateValue(ref this.isJobSearchNotificationOpen, value))
                {
                    this.SearchJobButtonCommand.ChangeCanExecute();
                }
            }
        }

        public Command SearchJobButtonCommand { get; }

        private void SearchJob()
        {
            this.IsJobSearchNotificationOpen = true;
            // Returning false from the callback stops the timer after its first tick, so the
            // notice is closed exactly once per search.
            Device.StartTimer(NotificationTime, () =>
            {
                this.IsJobSearchNotificationOpen = false;
                return false;
            });
        }
    }
}
