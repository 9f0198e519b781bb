/*
 * Holds warning and informational validation entries and combines them. Merge never changes either
 * instance: it concatenates the current lists with the input's, current entries first, and copies
 * the results into new lists. A missing list on one side counts as empty, unless both sides are
 * missing, in which case the merged list stays null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Dorvania.DataContracts.Push
{
    [DataContract]
    public class PushValidationInfo
    {
        /// <summary>
        /// Starts both lists empty rather than null.
        /// </summary>
        [Obsolete("For serialiser use only", true)]
        public PushValidationInfo() : this(new PushFieldValidation[0], new PushFieldValidation[0])
        {
        }

        public PushValidationInfo(IReadOnlyList<PushFieldValidation> warnings, IReadOnlyList<PushFieldValidation> information)
        {
            Warnings = warnings;
            Information = information;
        }

        [DataMember(Order = 1)]
        public IReadOnlyList<PushFieldValidation> Warnings { get; set; }

        [DataMember(Order = 2)]
        public IReadOnlyList<PushFieldValidation> Information { get; set; }

        /// <summary>
        /// Combine two push validation objects, appending the input's entries to the current ones
        /// </summary>
        public PushValidationInfo Merge(PushValidationInfo input)
        {
            if (input == null)
            {
                // A null input still yields new List instances; the entry objects themselves stay
                // shared with this one.
                return BuildCopyOfPushValidationInformation(Warnings, Information);
            }

            // E.g. Warnings [a] with input [b] gives [a, b]; [a] with null gives [a]; null with
            // [b] gives [b]; null with null stays null.
            var warnings = MergeListsRetainNulls(Warnings, input.Warnings);
            var information = MergeListsRetainNulls(Information, input.Information);

            return BuildCopyOfPushValidationInformation(warnings, information);
        }

        private static PushValidationInfo BuildCopyOfPushValidationInformation(IEnumerable<PushFieldValidation> warnings, IEnumerable<PushFieldValidation> information) =>
            new PushValidationInfo(
                CopyOrGenerateList(warnings),
                CopyOrGenerateList(information));

        /// <summary>
        /// ToList forces the lazy Concat from the merge into a separate list, and a null list stays
        /// null.
        /// </summary>
        private static List<PushFieldValidation> CopyOrGenerateList(IEnumerable<PushFieldValidation> list) => list?.ToList();

        /// <summary>
        /// Keeps nulls in one of the lists visible in the data result if they exist
        /// </summary>
        private static IEnumerable<PushFieldValidation> MergeListsRetainNulls(IReadOnlyList<PushFieldValidation> list1, IReadOnlyList<PushFieldValidation> list2) =>
            list1?.Concat(list2 ?? new List<PushFieldValidation>()) ?? list2;
    }
}
