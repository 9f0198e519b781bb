/*
 * Describes one sync job for a data type on a company's data connection, and derives its progress
 * and outcome from Status. Progress maps each status to a percentage in steps of ten. IsCompleted
 * and IsErrored both go through CompletedStatus, and ErrorStatus builds on it by leaving out
 * Complete. A dataset counts as a delta sync exactly when DeltaStartUtc has a value.
 */
using System;

namespace Dorvania.Clients.Api.Contract
{
    public class DataSet
    {
        public Guid Id { get; set; }
        
        public Guid CompanyId { get; set; }

        public Guid DataConnectionId { get; set; }

        public string DataType { get; set; }

        public DatasetStatus Status { get; set; }
        
        public string BlobUrl { get; set; } 

        public DateTime Requested { get; set; }

        public DateTime? Completed { get; set; }

        public DateTime? DeltaStartUtc { get; set; }

        public bool IsDelta => this.DeltaStartUtc.HasValue;

        /// <summary>
        /// When set, the sync job has last run in error.
        /// </summary>
        public string ErrorMessage { get; set; }

        /// <summary>
        /// Calculates a 'percentage complete' progress indicator based on the sync job status.
        /// </summary>
        public int Progress
        {
            get
            {
                // A queued stage sits ten below its working stage. For example, MapQueued gives 40
                // and Mapping gives 50, while Processing and Routing share 90.
                switch (this.Status)
                {
                    case DatasetStatus.Initial:
                        return 10;
                    case DatasetStatus.Queued:
                        return 20;
                    case DatasetStatus.Fetching:
                        return 30;
                    case DatasetStatus.MapQueued:
                        return 40;
                    case DatasetStatus.Mapping:
                        return 50;
                    case DatasetStatus.ValidationQueued:
                        return 60;
                    case DatasetStatus.Validating:
                        return 70;
                    case DatasetStatus.ProcessingQueued:
                        return 80;
                    case DatasetStatus.Processing:
                    case DatasetStatus.Routing:
                        return 90;
                    // Every terminal state, whether success or error, reports 100, so Progress
                    // alone cannot tell success from failure; IsErrored does that.
                    case DatasetStatus.Complete:
                    case DatasetStatus.FetchError:
                    case DatasetStatus.MapError:
                    case DatasetStatus.InternalError:
                    case DatasetStatus.ProcessingError:
                    case DatasetStatus.ValidationError:
                    case DatasetStatus.AuthError:
                    case DatasetStatus.Cancelled:
                    case DatasetStatus.RoutingError:
                        return 100;
                    // Reached only by a value outside the declared members, such as a cast
                    // integer. It yields 0 here, whereas CompletedStatus throws for the same
                    // value.
                    default:
                        return 0;
                }
            }
        }

        /// <summary>
        /// True if the sync has either successfully completed, had an error or been terminated early. 
        /// </summary>
        public bool IsCompleted => CompletedStatus(this.Status);

        /// <summary>
        /// True if the sync has reached an error state.
        /// </summary>
        public bool IsErrored => ErrorStatus(this.Status);

        /// <summary>
        /// Sorts every declared status as in flight (false) or terminal (true). The nine terminal
        /// states are the same ones that give 100 in Progress. An undeclared value throws
        /// ArgumentOutOfRangeException, so IsCompleted and IsErrored throw where Progress would
        /// return 0.
        /// </summary>
        private static bool CompletedStatus(DatasetStatus status)
        {
            switch (status)
            {
                case DatasetStatus.Initial:
                case DatasetStatus.Queued:
                case DatasetStatus.Fetching:
                case DatasetStatus.MapQueued:
                case DatasetStatus.Mapping:
                case DatasetStatus.ProcessingQueued:
                case DatasetStatus.Processing:
                case DatasetStatus.ValidationQueued:
                case DatasetStatus.Validating:
                case DatasetStatus.Routing:
                    return false;
                case DatasetStatus.Complete:
                case DatasetStatus.FetchError:
                case DatasetStatus.MapError:
                case DatasetStatus.InternalError:
                case DatasetStatus.ProcessingError:
                case DatasetStatus.ValidationError:
                case DatasetStatus.AuthError:
                case DatasetStatus.Cancelled:
                case DatasetStatus.RoutingError:
                    return true;
                default:
                    throw new ArgumentOutOfRangeException(nameof(status), status, null);
            }
        }

        /// <summary>
        /// True when a status is terminal but not Complete. For example, Cancelled gives true,
        /// while Complete and Routing give false. An undeclared value throws, because
        /// CompletedStatus runs first.
        /// </summary>
        private static bool ErrorStatus(DatasetStatus status)
        {
            return CompletedStatus(status) && status != DatasetStatus.Complete;
        }

    }
}
