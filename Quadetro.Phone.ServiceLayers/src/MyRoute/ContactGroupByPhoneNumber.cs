/*
 * Splits courier tasks into lists of groups, keeping only sorting-in-office and delivery tasks.
 * Group clusters sorting tasks that share a phone number, falling back to the mobile number, while
 * GroupUnrelatedDeliveries puts all sorting tasks in one flagged group. Both place each delivery
 * in a group of its own, after the sorting groups.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Quadetro.Phone.Model;

namespace Quadetro.Phone.ServiceLayers.MyRoute
{
	public class ContactGroupByPhoneNumber
	{
        /// <summary>
        /// Shorter numbers never match another task, so each such task gets a group of its own.
        /// </summary>
        public const int MinPhoneNumberToGroup = 5;

        public List<List<CourierTask>> Group(CourierTask[] allTasks)
        {
            var result = new List<List<CourierTask>>();
            var tasks = allTasks.Where(t => t.Type == CourierTaskType.DeliveryOrder);

            var sorting = allTasks.Where(t => t.Type == CourierTaskType.SortingInOffice).ToList();

            var sortingWithoutNumber = sorting.Where(t => string.IsNullOrEmpty(t.Phone) && string.IsNullOrEmpty(t.Mobile));
            var sortingWithPhone = sorting.Where(t => !string.IsNullOrEmpty(t.Phone));
            var sortingWithMobile = sorting.Where(t => !string.IsNullOrEmpty(t.Mobile));

            //See the code below to understand why it must add those SortingInOffice to result here.
            result.AddRange(sortingWithoutNumber.Select(t => new List<CourierTask> { t }));

            int unassignedIndex = 0;

            // Short phones take a fresh counter value as key, so phones "5551234", "5551234", "12"
            // give groups [a, b] and [c].
            result.AddRange(sortingWithPhone.GroupBy(
                (CourierTask t) => t.Phone.Length >= MinPhoneNumberToGroup ? t.Phone : (unassignedIndex++).ToString()
            ).Select(taskGroup => taskGroup.ToList()));

            //Does not include those already grouped by above code
            result.AddRange(sortingWithMobile.Where(item => !result.Any(i => i.Contains(item))).GroupBy(
                (CourierTask t) => t.Mobile.Length >= MinPhoneNumberToGroup ? t.Mobile : (unassignedIndex++).ToString()
            ).Select(taskGroup => taskGroup.ToList()));

            result.AddRange(tasks.Select(t => new List<CourierTask> { t }));

            return result;
        }

        public List<List<CourierTask>> GroupUnrelatedDeliveries(CourierTask[] allTasks)
        {
            var result = new List<List<CourierTask>>();

            var tasks = allTasks.Where(t => t.Type == CourierTaskType.DeliveryOrder);
            var sorting = allTasks.Where(t => t.Type == CourierTaskType.SortingInOffice).ToList();

            foreach (var courierTask in sorting)
            {
                // Sets the flag on the caller's own task objects.
                courierTask.IsGrouped = true;
            }

            // Avoids adding an empty group.
            if (sorting.Count > 0)
            {
                result.Add(sorting);
            }

            result.AddRange(tasks.Select(t => new List<CourierTask> { t }));

            return result;
        }
	}
}
