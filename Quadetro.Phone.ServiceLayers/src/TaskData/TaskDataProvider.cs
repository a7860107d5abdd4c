/*
 * Keeps courier tasks, runsheets, survey answers and survey sessions in memory lists and mirrors
 * each change as JSON files in the "Task" and "Runsheet" folders of the file store. The
 * constructor runs Load, so every list is filled from disk before any query runs. Tasks made on
 * the device start in a separate in-memory temporary list. They join the main list, and reach
 * disk, only when Store is first called on them. Lifecycle calls (Opened, Close, Synced and
 * others) change a task's status or timestamps and then call Store, and some raise the TaskOpened
 * or TaskClosed events.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Quadetro.Phone.Model;
using Quadetro.Phone.Model.Settings;
using Quadetro.Phone.ServiceLayers.LocationTracking;
using Quadetro.Phone.ServiceLayers.Logging;
using Quadetro.Phone.ServiceLayers.Platform;
using Quadetro.Phone.ServiceLayers.Settings;
using Quadetro.Phone.ServiceLayers.UserSession;
using MvvmCross.Plugin.File;
using Newtonsoft.Json;

namespace Quadetro.Phone.ServiceLayers.TaskData
{
    /// <summary>
    /// Lookups fall back from the stored task list to the temporary list, so a task that was
    /// created but never stored can still be found by id.
    /// </summary>
    public class TaskDataProvider : ITaskDataProvider
    {
        private readonly ILogger _logger = Logging.Logging.Get(typeof(TaskDataProvider));
        public event EventHandler<CourierTask> TaskClosed;
        public event EventHandler<CourierTask> TaskOpened;
        public event EventHandler TasksCleared;
        /// <summary>
        /// Close and CloseReassign compare a task's PINumber against this value to decide whether
        /// to record the last closed consignee.
        /// </summary>
        public const string ShipmentDeliveredPiNumber = "SH005";

        private readonly ISettingsProvider _settingsProvider;
        private readonly IMvxFileStore _fileStore;
        private readonly ILocationTracker _locationTracker;
        private readonly IUserSession _userSession;

        private const string TasksFolderName = "Task";
        private const string RunsheetFolderName = "Runsheet";
        private const string TaskFileExtension = ".json";
        private const string SurveyAnswersPrefix = "SurveyAnswers_";
        private const string TaskPhotoFileExtension = ".jpeg";
        private const string SurveySessionsFileName = "SurveySessions.json";

        /// <summary>
        /// Tasks loaded from disk or passed through Store. Order follows file enumeration plus
        /// appends, and Store keeps a replaced task at its old index.
        /// </summary>
        private List<CourierTask> _tasks;
        private List<SurveyAnswers> _surveyAnswers;
        private List<SurveySession> _surveySessions;
        private List<Runsheet> _runsheets;
        /// <summary>
        /// User-created tasks that have not been stored yet. They exist only in memory and are lost
        /// if the provider is rebuilt before Store is called on them.
        /// </summary>
        private readonly List<CourierTask> _temporaryTasks = new List<CourierTask>();
        /// <summary>
        /// Serialises the delete-then-write file sequence and the list updates in Store,
        /// AddRunsheet, StoreSurveyAnswers and StoreSurveySessions. Other members touch the lists
        /// without taking it.
        /// </summary>
        private readonly object storeLockObj = new object();

        /// <summary>
        /// Holds the Customer of the last task closed with the ShipmentDeliveredPiNumber code,
        /// paired with the local time of closing.
        /// </summary>
        private KeyValuePair<string, DateTime>? _lastClosedTaskConsignee;
        private readonly IDeviceInfo _deviceInfo;

        public TaskDataProvider(ISettingsProvider settingsProvider,
            IMvxFileStore fileStore,
            ILocationTracker locationTracker,
            IUserSession userSession,
            IDeviceInfo deviceInfo)
        {
            _settingsProvider = settingsProvider;
            _fileStore = fileStore;
            _locationTracker = locationTracker;
            _userSession = userSession;
            _deviceInfo = deviceInfo;

            // Loading here means every list field is non-null once construction ends, unless
            // deserialising the sessions file itself yields null.
            Load();
        }

        public CourierTask FindDeliveryByWaybill(string waybillNumber, bool onlyEditable = false,
            bool includeTemporaryTasks = false)
        {
            // Hawb values are lowercased before comparing, but waybillNumber is compared exactly
            // as passed. A stored "AB12" therefore matches "ab12" and not "AB12". A delivery
            // matches on either its DeliveryDetails waybill or any of its shipment waybills.
            var task = _tasks.FirstOrDefault(t =>
            {
                if (t.Type == CourierTaskType.Delivery)
                {
                    if ((t.DeliveryDetails != null && t.DeliveryDetails.Hawb.ToLower() == waybillNumber) ||
                        (t.Shipments != null && t.Shipments.Any(s => s.Hawb.ToLower() == waybillNumber)))
                    {
                        // With onlyEditable set, a matching task that is not editable is skipped,
                        // and the search continues to later tasks.
                        if (!onlyEditable || t.IsEditable)
                        {
                            return true;
                        }
                    }
                }

                return false;
            });

            // The temporary list is searched only when nothing matched in the stored list, so a
            // stored task wins over an unsaved one with the same waybill.
            if (task == null && includeTemporaryTasks)
            {
                task = _temporaryTasks.FirstOrDefault(t =>
                {
                    if (t.Type == CourierTaskType.Delivery)
                    {
                        if ((t.DeliveryDetails != null && t.DeliveryDetails.Hawb.ToLower() == waybillNumber) ||
                            (t.Shipments != null && t.Shipments.Any(s => s.Hawb.ToLower() == waybillNumber)))
                        {
                            if (!onlyEditable || t.IsEditable)
                            {
                                return true;
                            }
                        }
                    }

                    return false;
                });
            }

            return task;
        }

        /// <summary>
        /// Matches only the first shipment's waybill, case-sensitively, on any task type. Tasks
        /// with no shipments never match.
        /// </summary>
        public CourierTask FindByWaybill(string waybillNumber)
        {
            return _tasks.FirstOrDefault(t =>
                t.Shipments?.FirstOrDefault()?.Hawb == waybillNumber);
        }

        public IEnumerable<Runsheet> GetRunsheets()
        {
            // Returns the live list rather than a copy, so callers see later additions and
            // removals.
            return _runsheets;
        }

        public Runsheet GetUnsubmittedRunsheet()
        {
            // An unsubmitted runsheet is one whose Reference is null. CreateRunsheetFileName
            // stores it under a fixed file name.
            return _runsheets.FirstOrDefault(r => r.Reference == null);
        }

        /// <summary>
        /// Counts submitted runsheets only. For example, three runsheets, one with a null
        /// Reference, give 2.
        /// </summary>
        public int RunsheetsCount => _runsheets.Count(c => c.Reference != null);

        public IEnumerable<CourierTask> GetAll()
        {
            // Returns the live list. Enumerating it while Store or Remove changes the list throws
            // InvalidOperationException.
            return _tasks;
        }

        public CourierTask GetTask(Guid taskId)
        {
            return _tasks.FirstOrDefault(t => t.Guid == taskId) ??
                   _temporaryTasks.FirstOrDefault(t => t.Guid == taskId);
        }

        /// <summary>
        /// An iterator: the lookups run while the caller enumerates, not when this is called. Ids
        /// with no matching task are skipped silently.
        /// </summary>
        public IEnumerable<CourierTask> GetTasks(IEnumerable<Guid> taskIds)
        {
            foreach (var taskId in taskIds)
            {
                var task = _tasks.FirstOrDefault(t => t.Guid == taskId) ??
                           _temporaryTasks.FirstOrDefault(t => t.Guid == taskId);
                if (task != null)
                    yield return task;
            }
        }

        public IEnumerable<CourierTask> GetAllDeliveries()
        {
            return _tasks.Where(t => t.Type == CourierTaskType.Delivery);
        }

        public IEnumerable<CourierTask> GetAllCollections()
        {
            return _tasks.Where(t => t.Type == CourierTaskType.Collection);
        }

        public IEnumerable<CourierTask> GetAllSyncTasks()
        {
            // Only NotSynced tasks are returned. Close sets that status, while New, Opened and
            // Synced tasks are left out.
            return _tasks.Where(t => t.SyncStatus == CourierTaskSyncStatus.NotSynced);
        }

        /// <summary>
        /// Builds a one-shipment delivery from a scanned waybill. The same waybill goes into both
        /// Shipments and DeliveryDetails, so both branches of FindDeliveryByWaybill can find it.
        /// </summary>
        public CourierTask CreateDeliveryTask(string waybill, int pieces, string entity)
        {
            var deliveryTask = new CourierTask
            {
                Type = CourierTaskType.Delivery,
                Guid = Guid.NewGuid(),
                Shipments = new[] {new Shipment {OriginEntity = entity, Hawb = waybill, Pieces = pieces}},
                DeliveryDetails = new CourierTaskDeliveryDetails {Hawb = waybill},
                SyncStatus = CourierTaskSyncStatus.New,
                UserCreated = true,
                OriginEntity = entity
            };

            // Kept only in memory until a Store call moves it into the stored list and writes its
            // file.
            _temporaryTasks.Add(deliveryTask);

            return deliveryTask;
        }

        /// <summary>
        /// Clones an existing task into a new user-created delivery with a fresh Guid and New
        /// status. The pieces and entity arguments are not used; Pieces and OriginEntity come from
        /// the source task.
        /// </summary>
        public CourierTask CreateDeliveryTask(CourierTask task, int pieces, string entity)
        {
            var deliveryTask = new CourierTask
            {
                Type = CourierTaskType.Delivery,
                Guid = Guid.NewGuid(),
                Shipments = Copy(task.Shipments),
                DeliveryDetails = Copy(task.DeliveryDetails),
                SyncStatus = CourierTaskSyncStatus.New,
                UserCreated = true,
                OriginEntity = task.OriginEntity,
                AccountNumber = task.AccountNumber,
                Address = task.Address,
                Address2 = task.Address2,
                ActionBefore = task.ActionBefore,
                ActionDate = task.ActionDate,
                OriginalSeq = task.OriginalSeq,
                Reference = task.Reference,
                Properties = task.Properties,
                Customer = task.Customer,
                Contact = task.Contact,
                City = task.City,
                Phone = task.Phone,
                Mobile = task.Mobile,
                ZipCode = task.ZipCode,
                Suburb = task.Suburb,
                Building = task.Building,
                Cash = task.Cash,
                CashCurrency = task.CashCurrency,
                ClosedBy = task.ClosedBy,
                NumOfShipments = task.NumOfShipments,
                Pieces = task.Pieces,
                Longitude = task.Longitude,
                Latitude = task.Latitude,
                ReasonCode = task.ReasonCode,
                Comments1 = task.Comments1,
                Comments2 = task.Comments2,
                ExternalId = task.ExternalId,
                Weight = task.Weight,
                PINumber = task.PINumber,
                DoorknobReference = task.DoorknobReference,
                ItemCount = task.ItemCount,
                UserEnteredGroup = task.UserEnteredGroup,
                UserEnteredComment = task.UserEnteredComment,
                UserEnteredEntity = task.UserEnteredEntity,
                UserEnteredType = task.UserEnteredType
            };

            _temporaryTasks.Add(deliveryTask);

            return deliveryTask;
        }

        /// <summary>
        /// Returns null for null input, unlike the array overloads, which return empty arrays.
        /// </summary>
        private CourierTaskDeliveryDetails Copy(CourierTaskDeliveryDetails deliveryDetails)
        {
            if (deliveryDetails == null)
            {
                return null;
            }

            // Charges is copied element by element through the charges overload, so the clone's
            // charge list is independent of the source.
            return new CourierTaskDeliveryDetails
            {
                BankName = deliveryDetails.BankName,
                CMT = deliveryDetails.CMT,
                ChequeNumber = deliveryDetails.ChequeNumber,
                CommodityDescription = deliveryDetails.CommodityDescription,
                PaymentType = deliveryDetails.PaymentType,
                ProductGroup = deliveryDetails.ProductGroup,
                Remarks = deliveryDetails.Remarks,
                Services = deliveryDetails.Services,
                Hawb = deliveryDetails.Hawb,
                CapturePhotoRequired = deliveryDetails.CapturePhotoRequired,
                Charges = Copy(deliveryDetails.Charges),
                ShipperName = deliveryDetails.ShipperName,
                DeliveryVerificationRequired = deliveryDetails.DeliveryVerificationRequired
            };
        }

        /// <summary>
        /// A null array becomes an empty array, so a cloned task always has a non-null Shipments.
        /// </summary>
        private Shipment[] Copy(Shipment[] shipments)
        {
            if (shipments == null)
            {
                return new Shipment[0];
            }

            return shipments.Select(s => new Shipment
            {
                CashAmount = s.CashAmount,
                Hawb = s.Hawb,
                OriginEntity = s.OriginEntity,
                Pieces = s.Pieces,
                ProductGroup = s.ProductGroup,
                ProductType = s.ProductType
            }).ToArray();
        }

        private CourierTaskCollectCharges[] Copy(CourierTaskCollectCharges[] charges)
        {
            if (charges == null)
            {
                return new CourierTaskCollectCharges[0];
            }

            return charges.Select(c => new CourierTaskCollectCharges
            {
                Amount = c.Amount,
                CollectionMode = c.CollectionMode,
                CollectionType = c.CollectionType,
                Currency = c.Currency,
                DisplayWaybill = c.DisplayWaybill,
                PaymentInstruction = c.PaymentInstruction,
                Remarks = c.Remarks
            }).ToArray();
        }


        /// <summary>
        /// DueDate and ActionBefore use local device time at creation. Everything else is left for
        /// the caller to fill in before storing.
        /// </summary>
        public CourierTask CreateCollectionTask()
        {
            var task = new CourierTask()
            {
                Guid = Guid.NewGuid(),
                Type = CourierTaskType.Collection,
                SyncStatus = CourierTaskSyncStatus.New,
                UserCreated = true,
                DueDate = DateTime.Now,
                ActionBefore = DateTime.Now
            };
            _temporaryTasks.Add(task);
            return task;
        }

        /// <summary>
        /// Replaces each list with a fresh one read from disk, which drops any in-memory tasks not
        /// yet written. The temporary list is not touched.
        /// </summary>
        public void Load()
        {
            LoadTasks();
            LoadSurveyAnswers();
            LoadSurveySessions();
            LoadRunsheets();
        }

        private void LoadTasks()
        {
            // The list is created before the try, so any failure below still leaves a usable,
            // possibly partial, list.
            _tasks = new List<CourierTask>();
            try
            {
                _fileStore.EnsureFolderExists(TasksFolderName);
                // Only .json files in the Task folder are read. Survey answer files are named
                // without an extension and so never pass this filter.
                var taskFiles = _fileStore.GetFilesIn(TasksFolderName).Where(taskFile => taskFile.EndsWith(TaskFileExtension));
                foreach (var taskFile in taskFiles)
                {
                    using (var fileStream = _fileStore.OpenRead(taskFile))
                    {
                        using (var reader = new StreamReader(fileStream))
                        {
                            var objText = reader.ReadToEnd();
                            // The inner catch lets one corrupt file be logged and skipped while
                            // the remaining files still load.
                            try
                            {
                                var courierTask = JsonConvert.DeserializeObject<CourierTask>(objText);
                                _tasks.Add(courierTask);
                            }
                            catch (Exception e)
                            {
                                _logger.LogException("Error deserialising task", e, level: LogLevel.Error);
                            }
                        }
                    }
                }
            }
            catch (FileNotFoundException)
            {
            }
            catch (Exception e)
            {
                _logger.LogException("Error loading courierTasks from storage.", e);
            }

            // JsonConvert returns null for empty or "null" text. Those entries are added above and
            // must be removed here, because callers dereference every task.
            _tasks.RemoveAll(t => t == null);
        }

        private void LoadSurveyAnswers()
        {
            _surveyAnswers = new List<SurveyAnswers>();
            try
            {
                _fileStore.EnsureFolderExists(TasksFolderName);
                // Survey answer files are matched by prefix anywhere in the path, not by
                // extension.
                var answerFiles = _fileStore.GetFilesIn(TasksFolderName)
                    .Where(surveyAnswersFile => surveyAnswersFile.Contains(SurveyAnswersPrefix));
                foreach (var answerFile in answerFiles)
                {
                    using (var fileStream = _fileStore.OpenRead(answerFile))
                    {
                        using (var reader = new StreamReader(fileStream))
                        {
                            var objText = reader.ReadToEnd();
                            try
                            {
                                var answer = JsonConvert.DeserializeObject<SurveyAnswers>(objText);
                                _surveyAnswers.Add(answer);
                            }
                            catch (Exception e)
                            {
                                _logger.LogException("Error deserialising survey answers", e, level: LogLevel.Error);
                            }
                        }
                    }
                }
            }
            catch (FileNotFoundException)
            {
            }
            catch (Exception e)
            {
                _logger.LogException("Error loading survey answers from storage.", e);
            }

            _surveyAnswers.RemoveAll(t => t == null);
        }

        private void LoadSurveySessions()
        {
            _surveySessions = new List<SurveySession>();
            try
            {
                _fileStore.EnsureFolderExists(TasksFolderName);
                string objectFileName = GetSurveySessionsFileName();
                // All sessions are kept in one file, so a missing file simply means none are saved
                // yet.
                if (_fileStore.Exists(objectFileName))
                {
                    using (var fileStream = _fileStore.OpenRead(objectFileName))
                    {
                        using (var reader = new StreamReader(fileStream))
                        {
                            var objText = reader.ReadToEnd();
                            try
                            {
                                // Replaces the whole list. A file holding "null" leaves
                                // _surveySessions null, and GetTaskSurveySessionId checks for
                                // that.
                                _surveySessions = JsonConvert.DeserializeObject<List<SurveySession>>(objText);
                            }
                            catch (Exception e)
                            {
                                _logger.LogException("Error deserialising survey sessions", e, level: LogLevel.Error);
                            }
                        }
                    }
                }
            }
            catch (FileNotFoundException)
            {
            }
            catch (Exception e)
            {
                _logger.LogException("Error loading survey sessions from storage.", e);
            }
        }

        private void LoadRunsheets()
        {
            _runsheets = new List<Runsheet>();
            try
            {
                _fileStore.EnsureFolderExists(RunsheetFolderName);
                // Runsheets are read from their own folder, one file per runsheet, named by
                // reference.
                var runsheetFiles = _fileStore.GetFilesIn(RunsheetFolderName).Where(taskFile => taskFile.EndsWith(TaskFileExtension));
                foreach (var runsheetFile in runsheetFiles)
                {
                    using (var fileStream = _fileStore.OpenRead(runsheetFile))
                    {
                        using (var reader = new StreamReader(fileStream))
                        {
                            var objText = reader.ReadToEnd();
                            try
                            {
                                var runsheet = JsonConvert.DeserializeObject<Runsheet>(objText);
                                _runsheets.Add(runsheet);
                            }
                            catch (Exception e)
                            {
                                _logger.LogException("Error deserialising runsheet", e, level: LogLevel.Error);
                            }
                        }
                    }
                }
            }
            catch (FileNotFoundException)
            {
            }
            catch (Exception e)
            {
                _logger.LogException("Error loading runsheets from storage.", e);
            }

            _runsheets.RemoveAll(t => t == null);
        }

        /// <summary>
        /// Persists a task and makes it the canonical in-memory copy. The file is deleted and
        /// rewritten under the lock. The task then leaves the temporary list and replaces any
        /// stored task with the same Guid.
        /// </summary>
        public void Store(CourierTask courierTask)
        {
            lock (storeLockObj)
            {
                var serializedObject = JsonConvert.SerializeObject(courierTask);
                string objectFileName = CreateTaskFileName(courierTask);
                // The existing file is deleted before the new one is opened for writing, so a
                // shorter JSON body never leaves stale trailing bytes.
                if (_fileStore.Exists(objectFileName))
                {
                    _fileStore.DeleteFile(objectFileName);
                }

                using (var fileStream = _fileStore.OpenWrite(objectFileName))
                {
                    using (var writer = new StreamWriter(fileStream))
                    {
                        writer.Write(serializedObject);
                    }
                }

                _temporaryTasks.RemoveAll(t => t.Guid == courierTask.Guid);

                // Keeps position when replacing. With tasks [A, B, C], storing a new B gives index
                // 1, removes the old B, and inserts the new one back at 1, giving [A, B, C] again.
                // An unknown Guid is appended.
                var index = _tasks.FindIndex(t => t.Guid == courierTask.Guid);
                _tasks.RemoveAll(t => t.Guid == courierTask.Guid);

                if (index != -1)
                {
                    _tasks.Insert(index, courierTask);
                }
                else
                {
                    _tasks.Add(courierTask);
                }
            }
        }

        /// <summary>
        /// One file per task, named by its Guid, so storing the same task again overwrites its
        /// file.
        /// </summary>
        private string CreateTaskFileName(CourierTask courierTask)
        {
            return _fileStore.PathCombine(TasksFolderName, courierTask.Guid + TaskFileExtension);
        }

        private string CreateTaskPhotoFilePath(CourierTask courierTask)
        {
            // The name comes from the current tick count, not from the task, so each call gets a
            // new file.
            return _fileStore.PathCombine(TasksFolderName, "TaskPhoto_" + DateTime.Now.Ticks + TaskPhotoFileExtension);
        }

        /// <summary>
        /// Writes the image bytes, appends the path to PhotoPaths, and also records it with its
        /// type in Photoes. Store then persists the updated task.
        /// </summary>
        public void StorePhoto(CourierTask courierTask, byte[] photoBytes, PhotoType photoType)
        {
            var objectFileName = CreateTaskPhotoFilePath(courierTask);
            using (var fileStream = _fileStore.OpenWrite(objectFileName))
            {
                fileStream.Write(photoBytes, 0, photoBytes.Length);
            }

            var photos = (courierTask.PhotoPaths ?? new string[0]).ToList();

            // When the device type is SimulatorIos, the store-relative path is kept. On other
            // devices the native path is kept. DeletePhoto and DeletePhotos undo this difference.
            if (_deviceInfo.DeviceType == DeviceType.SimulatorIos)
            {
                photos.Add(objectFileName);
            }
            else
            {
                photos.Add(_fileStore.NativePath(objectFileName));
            }

            courierTask.PhotoPaths = photos.ToArray();

            if (courierTask.Photoes == null)
            {
                courierTask.Photoes = new List<TaskPhoto>();
            }

            // Photoes reuses the exact string just added to PhotoPaths, so DeletePhoto can remove
            // both entries with one path value.
            courierTask.Photoes.Add(new TaskPhoto() {Path = photos.Last(), Type = photoType});

            Store(courierTask);
        }
        
        /// <summary>
        /// Same as the typed overload, but it records only PhotoPaths and leaves Photoes untouched.
        /// </summary>
        public void StorePhoto(CourierTask courierTask, byte[] photoBytes)
        {
            var objectFileName = CreateTaskPhotoFilePath(courierTask);
            using (var fileStream = _fileStore.OpenWrite(objectFileName))
            {
                fileStream.Write(photoBytes, 0, photoBytes.Length);
            }

            var photos = (courierTask.PhotoPaths ?? new string[0]).ToList();

            if (_deviceInfo.DeviceType == DeviceType.SimulatorIos)
            {
                photos.Add(objectFileName);
            }
            else
            {
                photos.Add(_fileStore.NativePath(objectFileName));
            }

            courierTask.PhotoPaths = photos.ToArray();
            Store(courierTask);
        }

        public string[] GetPhotosPaths(CourierTask courierTask)
        {
            return courierTask?.PhotoPaths;
        }

        public TaskPhoto[] GetTaskPhotos(CourierTask courierTask)
        {
            // Returns a snapshot array. A task without Photoes gives an empty array rather than
            // null.
            if (courierTask.Photoes != null)
            {
                return courierTask.Photoes.ToArray();
            }

            return new TaskPhoto[0];
        }

        /// <summary>
        /// The path must be the string stored by StorePhoto: relative under SimulatorIos, native
        /// otherwise.
        /// </summary>
        public void DeletePhoto(CourierTask courierTask, string path)
        {
            try
            {
                // Under SimulatorIos the stored path is relative, so it is resolved to a native
                // path before deletion. Elsewhere the stored path is already native.
                if (_deviceInfo.DeviceType == DeviceType.SimulatorIos)
                {
                    _fileStore.DeleteFile(_fileStore.NativePath(path));
                }
                else
                {
                    _fileStore.DeleteFile(path);
                }

                var photos = courierTask.PhotoPaths?.ToList();
                // List.Remove drops only the first equal entry. Paths carry tick-based names, so
                // each one normally appears once.
                if (photos?.Count > 0)
                {
                    photos.Remove(path);
                    courierTask.PhotoPaths = photos.ToArray();
                }

                if (courierTask.Photoes != null)
                {
                    courierTask.Photoes.RemoveAll(x => x.Path == path);
                }

                Store(courierTask);
            }
            catch
            {
            }
        }

        public void DeletePhotos(CourierTask courierTask)
        {
            try
            {
                var photoPaths = courierTask.PhotoPaths;
                if (photoPaths == null)
                {
                    return;
                }

                foreach (var photoPath in photoPaths)
                {
                    // Unlike DeletePhoto, only the non-simulator branch checks that the file
                    // exists before deleting it.
                    if (_deviceInfo.DeviceType == DeviceType.SimulatorIos)
                    {
                        _fileStore.DeleteFile(_fileStore.NativePath(photoPath));
                    }
                    else if (_fileStore.Exists(photoPath))
                    {
                        _fileStore.DeleteFile(photoPath);
                    }
                }

                // Both path lists are cleared together and the task is stored. If any file
                // deletion throws, this is skipped and nothing changes on the task.
                courierTask.PhotoPaths = null;
                courierTask.Photoes = null;
                Store(courierTask);
            }
            catch
            {
            }
        }

        public IEnumerable<CourierTask> GetAllMessages()
        {
            return _tasks.Where(t => t.Type == CourierTaskType.Message);
        }

        /// <summary>
        /// Captures the last known location when one exists, stamps close and action times, and
        /// marks the task NotSynced so GetAllSyncTasks returns it. The task is stored before
        /// TaskClosed is raised, so handlers see the saved state.
        /// </summary>
        public void Close(CourierTask courierTask)
        {
            // The PI code is read before any changes, and the consignee is recorded only after
            // Store succeeds.
            var isCustomerPiCode = string.Equals(courierTask.PINumber, ShipmentDeliveredPiNumber);

            var lastLocation = _locationTracker.LastLocation;
            if (lastLocation != null)
            {
                courierTask.ClosedLatitude = lastLocation.Latitude;
                courierTask.ClosedLongitude = lastLocation.Longitude;
            }

            courierTask.CloseDate = System.DateTimeOffset.Now.GetCurrentDateTimeWithoutOffset();
            courierTask.ActionDate = _settingsProvider.GetUtcTimeWithOffset();
            courierTask.SyncStatus = CourierTaskSyncStatus.NotSynced;

            Store(courierTask);

            if (isCustomerPiCode)
            {
                _lastClosedTaskConsignee = new KeyValuePair<string, DateTime>(courierTask.Customer, DateTime.Now);
            }

            OnTaskClosed(courierTask);
        }


        /// <summary>
        /// Same as Close except that SyncStatus is left unchanged. The task therefore keeps
        /// whatever status it had and is not queued by GetAllSyncTasks unless it was already
        /// NotSynced.
        /// </summary>
        public void CloseReassign(CourierTask courierTask)
        {
            var isCustomerPiCode = string.Equals(courierTask.PINumber, ShipmentDeliveredPiNumber);

            var lastLocation = _locationTracker.LastLocation;
            if (lastLocation != null)
            {
                courierTask.ClosedLatitude = lastLocation.Latitude;
                courierTask.ClosedLongitude = lastLocation.Longitude;
            }

            courierTask.CloseDate = System.DateTimeOffset.Now.GetCurrentDateTimeWithoutOffset();
            courierTask.ActionDate = _settingsProvider.GetUtcTimeWithOffset();

            Store(courierTask);

            if (isCustomerPiCode)
            {
                _lastClosedTaskConsignee = new KeyValuePair<string, DateTime>(courierTask.Customer, DateTime.Now);
            }

            OnTaskClosed(courierTask);
        }

        private void OnTaskClosed(CourierTask courierTask)
        {
            TaskClosed?.Invoke(this, courierTask);
        }

        public void Synced(CourierTask courierTask)
        {
            courierTask.SyncStatus = CourierTaskSyncStatus.Synced;
            Store(courierTask);
        }

        /// <summary>
        /// With tasks set, every file in the Task folder is deleted, including photos, survey
        /// answers and the sessions file. The temporary list is kept. TasksCleared is raised even
        /// when both flags are false.
        /// </summary>
        public void ClearData(bool tasks, bool runsheets)
        {
            if (tasks)
            {
                foreach (var taskFile in _fileStore.GetFilesIn(TasksFolderName))
                {
                    _fileStore.DeleteFile(taskFile);
                }

                _tasks.Clear();
                _surveyAnswers.Clear();
                _surveySessions.Clear();
            }

            if (runsheets)
            {
                foreach (var taskFile in _fileStore.GetFilesIn(RunsheetFolderName))
                {
                    _fileStore.DeleteFile(taskFile);
                }

                _runsheets.Clear();
            }

            TasksCleared?.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// The task file is found by Guid. The list removals use List.Remove, which matches by
        /// Equals, so a different instance with the same Guid may stay in memory.
        /// </summary>
        public void Remove(CourierTask task)
        {
            var objectFileName = CreateTaskFileName(task);
            if (_fileStore.Exists(objectFileName))
            {
                _fileStore.DeleteFile(objectFileName);
            }

            _tasks.Remove(task);
            _temporaryTasks.Remove(task);
        }

        private string CreateRunsheetFileName(string runsheetReference)
        {
            // A runsheet without a Reference is always written to "Unsubmitted" plus the
            // extension, so only one unsubmitted runsheet can exist on disk.
            return _fileStore.PathCombine(RunsheetFolderName, (runsheetReference ?? "Unsubmitted") + TaskFileExtension);
        }

        public void DeleteUnsubmittedRunsheet()
        {
            _runsheets.RemoveAll(r => r.Reference == null);
            var objectFileName = CreateRunsheetFileName(null);
            if (_fileStore.Exists(objectFileName))
            {
                _fileStore.DeleteFile(objectFileName);
            }
        }

        /// <summary>
        /// Writes the runsheet under its reference name. It is added to the list only if it is not
        /// already there, so re-saving an edited instance keeps one entry.
        /// </summary>
        public void AddRunsheet(Runsheet runsheet)
        {
            _fileStore.EnsureFolderExists(RunsheetFolderName);

            lock (storeLockObj)
            {
                string objectFileName = CreateRunsheetFileName(runsheet.Reference);
                var serializedObject = JsonConvert.SerializeObject(runsheet);
                if (_fileStore.Exists(objectFileName))
                {
                    _fileStore.DeleteFile(objectFileName);
                }

                using (var fileStream = _fileStore.OpenWrite(objectFileName))
                {
                    using (var writer = new StreamWriter(fileStream))
                    {
                        writer.Write(serializedObject);
                    }
                }

                if (!_runsheets.Contains(runsheet))
                {
                    _runsheets.Add(runsheet);
                }
            }
        }

        /// <summary>
        /// Discards any earlier unsubmitted runsheet from memory and disk, then returns a new one
        /// that is not stored. AddRunsheet must be called to keep it.
        /// </summary>
        public Runsheet CreateUnsubmittedRunsheet()
        {
            DeleteUnsubmittedRunsheet();

            // Reads the route, user name and branch from the current session, so a session with no
            // Route or Branch throws here.
            return new Runsheet
            {
                EntityId = _settingsProvider.GetQuadetroSettings().EntityInformation.EntityId,
                RouteCode = _userSession.Route.Name,
                CreatedBy = _userSession.FullName,
                BranchId = _userSession.Branch.Id,
                ActionDate = _settingsProvider.GetUtcTimeWithOffset(),
                Comment = String.Empty,
                Reference = null
            };
        }

        /// <summary>
        /// Stores before raising TaskOpened, so handlers that reload the task see the Opened
        /// status.
        /// </summary>
        public void Opened(CourierTask courierTask)
        {
            courierTask.SyncStatus = CourierTaskSyncStatus.Opened;
            Store(courierTask);

            TaskOpened?.Invoke(this, courierTask);
        }

        public void NavigationStarted(CourierTask courierTask)
        {
            courierTask.NavigationStartDate = DateTime.Now;
            Store(courierTask);
        }

        /// <summary>
        /// Only the temporary list is changed. A user-created task that has already been stored
        /// stays in the stored list and on disk, so Remove is needed for it.
        /// </summary>
        public void DeleteUserCreatedTask(CourierTask courierTask)
        {
            if (!courierTask.UserCreated)
                throw new Exception("Task is not user generated");

            if (_temporaryTasks.Contains(courierTask))
            {
                _temporaryTasks.Remove(courierTask);
            }
        }

        /// <summary>
        /// Returns the live list, which StoreSurveyAnswers and ClearSurveyAnswers modify directly.
        /// </summary>
        public List<SurveyAnswers> GetAllSurveyAnswers()
        {
            return _surveyAnswers;
        }

        /// <summary>
        /// Null input is ignored. Each call writes a new tick-named file and appends to the list,
        /// so storing the same answers twice creates two entries.
        /// </summary>
        public void StoreSurveyAnswers(SurveyAnswers surveyAnswers)
        {
            if (surveyAnswers == null)
            {
                return;
            }

            lock (storeLockObj)
            {
                var serializedObject = JsonConvert.SerializeObject(surveyAnswers);
                string objectFileName = CreateSurveyAnswersFileName(surveyAnswers);
                if (_fileStore.Exists(objectFileName))
                {
                    _fileStore.DeleteFile(objectFileName);
                }

                using (var fileStream = _fileStore.OpenWrite(objectFileName))
                {
                    using (var writer = new StreamWriter(fileStream))
                    {
                        writer.Write(serializedObject);
                    }
                }

                _surveyAnswers.Add(surveyAnswers);
            }
        }

        private string CreateSurveyAnswersFileName(SurveyAnswers surveyAnswers)
        {
            // No extension is added, which keeps these files out of the .json filter in LoadTasks.
            return _fileStore.PathCombine(TasksFolderName, SurveyAnswersPrefix + DateTime.Now.Ticks);
        }

        public void ClearSurveyAnswers()
        {
            // Only files whose path contains the prefix are deleted. Tasks, photos and the
            // sessions file in the same folder are kept.
            var answerFiles = _fileStore.GetFilesIn(TasksFolderName);
            foreach (var answerFile in answerFiles)
            {
                if (answerFile.Contains(SurveyAnswersPrefix))
                {
                    _fileStore.DeleteFile(answerFile);
                }
            }

            _surveyAnswers.Clear();
        }

        private string GetSurveySessionsFileName()
        {
            return _fileStore.PathCombine(TasksFolderName, SurveySessionsFileName);
        }

        /// <summary>
        /// The whole session list is rewritten to one file. The caller's list instance then becomes
        /// the provider's list, so later changes by the caller show here without another store
        /// call.
        /// </summary>
        public void StoreSurveySessions(List<SurveySession> surveySessions)
        {
            lock (storeLockObj)
            {
                var serializedObject = JsonConvert.SerializeObject(surveySessions);
                string objectFileName = GetSurveySessionsFileName();
                if (_fileStore.Exists(objectFileName))
                {
                    _fileStore.DeleteFile(objectFileName);
                }

                using (var fileStream = _fileStore.OpenWrite(objectFileName))
                {
                    using (var writer = new StreamWriter(fileStream))
                    {
                        writer.Write(serializedObject);
                    }
                }

                _surveySessions = surveySessions;
            }
        }

        /// <summary>
        /// Returns the Id of the first session whose ExternalId equals the argument. It returns -1
        /// when there are no sessions or no match.
        /// </summary>
        public int GetTaskSurveySessionId(string externalId)
        {
            if (_surveySessions == null)
            {
                return -1;
            }

            foreach (var surveySession in _surveySessions)
            {
                if (surveySession.ExternalId.Equals(externalId))
                {
                    return surveySession.Id;
                }
            }

            return -1;
        }

        public List<SurveySession> GetAllSurveySession()
        {
            return _surveySessions;
        }
    }
}
