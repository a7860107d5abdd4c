// Stand-in for the courier back end (no real server available): its in-memory state, seeded from seed.json.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Quadetro.Phone.Model;
using Quadetro.Phone.Model.Dashboard;
using Quadetro.Phone.Model.Onboarding;
using Quadetro.Phone.Model.Settings;

namespace Quadetro.Phone.Server
{
    public class SeedCourier
    {
        public string UserName { get; set; }
        public string Password { get; set; }
        public int Id { get; set; }
        public string Name { get; set; }
        public string Entity { get; set; }
        public int BranchId { get; set; }
        public string Group { get; set; }
        public decimal Rating { get; set; }
    }

    public class SpotSeed
    {
        public long DispatchedLocationId { get; set; }
        public string Name { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public List<string> Shipments { get; set; }
    }

    public class QrPayment
    {
        public string TerminalNumber { get; set; }
        public string AuthorizationNumber { get; set; }
        public string ReferenceNumber { get; set; }
        public string CardType { get; set; }
        public string CardNumber { get; set; }
        public DateTime? CardExDate { get; set; }
    }

    public class ShipmentProfile
    {
        public string DeliveryInstructionValue { get; set; }
        public bool ForceValidateNewInstruction { get; set; }
        public string ReturnValue { get; set; }
        public bool ForceValidateReturn { get; set; }
        public string CACShipmentValue { get; set; }
    }

    /// <summary>The layout of seed.json. Task dates on 2000-01-01 are moved to today on load (2000-01-02 to tomorrow…).</summary>
    public class Seed
    {
        public int TokenLifetimeMinutes { get; set; }
        public string MinimumAppVersion { get; set; }
        public double AverageSpeedKmh { get; set; }
        public List<DayOfWeek> ClosedDays { get; set; }
        public List<SeedCourier> Couriers { get; set; }
        public List<EntityInformation> Entities { get; set; }
        public QuadetroSettings Settings { get; set; }
        public Dictionary<string, List<Timeline>> TimeSlots { get; set; }
        public Dictionary<string, List<CourierTask>> Tasks { get; set; }
        public List<CourierTask> Warehouse { get; set; }
        public Dictionary<string, Dictionary<string, Customer>> Customers { get; set; }
        public Dictionary<string, List<CustomerAddress>> CustomerAddresses { get; set; }
        public List<Country> Countries { get; set; }
        public Dictionary<string, List<string>> Cities { get; set; }
        public Dictionary<string, Quadetro.Phone.Model.Onboarding.Settings> OnboardingSettings { get; set; }
        public Dictionary<string, SpotSeed> Spots { get; set; }
        public Dictionary<string, ShipmentProfile> ShipmentProfiles { get; set; }
        public Dictionary<string, QrPayment> QrPayments { get; set; }
        public List<string> PaidAwbs { get; set; }
        public DashboardModel Dashboard { get; set; }
    }

    public class TaskRecord
    {
        public CourierTask Task { get; set; }
        public string Courier { get; set; }
        public bool Handshaked { get; set; }
        public List<PushCourierTask> Updates { get; } = new List<PushCourierTask>();
    }

    public class Trip
    {
        public string Id { get; set; }
        public string Courier { get; set; }
        public int VehicleId { get; set; }
        public int RouteId { get; set; }
        public DateTime? Closed { get; set; }
    }

    public class Applicant
    {
        public int Code { get; set; }
        public OnboardingAccessToken Token { get; set; }
        public JObject Registration { get; set; }
    }

    public class SurveyRecord
    {
        public SurveySession Session { get; set; }
        public List<JObject> Answers { get; } = new List<JObject>();
    }

    /// <summary>
    /// Everything the server holds. Handlers take <see cref="Gate"/> while they read or change it.
    /// </summary>
    public class ServerState
    {
        public readonly object Gate = new object();
        public Seed Seed { get; private set; }
        public List<TaskRecord> Tasks { get; } = new List<TaskRecord>();
        public Dictionary<string, (string User, DateTime Expires)> AccessTokens { get; } = new Dictionary<string, (string, DateTime)>();
        public Dictionary<string, string> RefreshTokens { get; } = new Dictionary<string, string>();
        public List<Trip> Trips { get; } = new List<Trip>();
        public List<Runsheet> Runsheets { get; } = new List<Runsheet>();
        public Dictionary<string, Applicant> Applicants { get; } = new Dictionary<string, Applicant>();
        public List<SurveyRecord> Surveys { get; } = new List<SurveyRecord>();
        public Dictionary<string, string> SmartPins { get; } = new Dictionary<string, string>();
        public Dictionary<string, byte[]> CourierImages { get; } = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);
        public Dictionary<Guid, List<JObject>> Photos { get; } = new Dictionary<Guid, List<JObject>>();
        public Dictionary<string, List<Location>> Locations { get; } = new Dictionary<string, List<Location>>(StringComparer.OrdinalIgnoreCase);
        public List<JObject> CallHistory { get; } = new List<JObject>();
        private int _nextTrip = 5000;
        private int _nextRunsheet = 1;
        private int _nextSurvey = 1;

        public static ServerState Load(string seedPath)
        {
            var state = new ServerState { Seed = JsonConvert.DeserializeObject<Seed>(File.ReadAllText(seedPath)) };
            var days = (DateTime.Today - new DateTime(2000, 1, 1)).Days;
            Func<DateTime?, DateTime?> shift = d => d.HasValue && d.Value.Year == 2000 ? d.Value.AddDays(days) : d;
            var seeded = state.Seed.Tasks.SelectMany(p => p.Value.Select(t => (Courier: p.Key, Task: t)))
                .Concat(state.Seed.Warehouse.Select(t => (Courier: (string)null, Task: t)));
            foreach (var (courier, task) in seeded)
            {
                task.ActionDate = shift(task.ActionDate);
                task.PrefTimeFrom = shift(task.PrefTimeFrom);
                task.PrefTimeTo = shift(task.PrefTimeTo);
                task.DueDate = shift(task.DueDate);
                task.ActionBefore = shift(task.ActionBefore);
                if (task.CollectionDetails?.PlacedDate == "2000-01-01")
                {
                    task.CollectionDetails.PlacedDate = DateTime.Today.ToString("yyyy-MM-dd");
                }
                if (task.MessageDetails != null)
                {
                    task.MessageDetails.CreatedDate = shift(task.MessageDetails.CreatedDate);
                }
                state.Tasks.Add(new TaskRecord { Task = task, Courier = courier });
            }
            return state;
        }

        public static string NewToken()
        {
            return Convert.ToBase64String(RandomNumberGenerator.GetBytes(32)).TrimEnd('=').Replace('+', '-').Replace('/', '_');
        }

        public SeedCourier Courier(string userName)
        {
            return Seed.Couriers.FirstOrDefault(c => string.Equals(c.UserName, userName, StringComparison.OrdinalIgnoreCase));
        }

        public EntityInformation Entity(SeedCourier courier)
        {
            return Seed.Entities.First(e => e.EntityCode == courier.Entity);
        }

        /// <summary>The courier a live bearer token was issued to, or null.</summary>
        public SeedCourier Authorize(string authorizationHeader)
        {
            if (authorizationHeader == null || !authorizationHeader.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase))
            {
                return null;
            }
            var token = authorizationHeader.Substring(7).Trim();
            return AccessTokens.TryGetValue(token, out var entry) && entry.Expires > DateTime.UtcNow ? Courier(entry.User) : null;
        }

        public Trip OpenTrip(SeedCourier courier, int vehicleId, int routeId)
        {
            var trip = new Trip { Id = (++_nextTrip).ToString(), Courier = courier.UserName, VehicleId = vehicleId, RouteId = routeId };
            Trips.Add(trip);
            return trip;
        }

        public Trip OpenTripOf(SeedCourier courier, string tripId)
        {
            return Trips.FirstOrDefault(t => t.Id == tripId && t.Courier == courier.UserName && t.Closed == null);
        }

        public string NextRunsheetReference()
        {
            return "RS" + DateTime.Today.ToString("yyyyMMdd") + (_nextRunsheet++).ToString("0000");
        }

        public IEnumerable<TaskRecord> TasksOf(SeedCourier courier)
        {
            return Tasks.Where(r => r.Courier == courier.UserName);
        }

        /// <summary>Shipment numbers (and the collection reference) a task carries.</summary>
        public static IEnumerable<string> Hawbs(CourierTask task)
        {
            var list = new List<string>();
            list.AddRange((task.Shipments ?? new Shipment[0]).Select(s => s.Hawb));
            list.Add(task.DeliveryDetails?.Hawb);
            list.Add(task.CollectionDetails?.CollectionReference);
            list.AddRange((task.CollectionDetails?.Collections ?? new CourierTaskCollection[0]).Select(c => c.Hawb));
            return list.Where(h => !string.IsNullOrEmpty(h)).Distinct();
        }

        public TaskRecord FindByHawb(string hawb)
        {
            return Tasks.FirstOrDefault(r => Hawbs(r.Task).Contains(hawb));
        }

        public bool KnowsShipment(string hawb)
        {
            return FindByHawb(hawb) != null || Seed.Spots.Values.Any(s => s.Shipments.Contains(hawb));
        }

        /// <summary>A change made on the server side: the task goes to the device again on its next pull.</summary>
        public void Update(Guid guid, Action<TaskRecord> change)
        {
            lock (Gate)
            {
                var record = Tasks.First(r => r.Task.Guid == guid);
                change(record);
                record.Handshaked = false;
            }
        }

        public SurveyRecord SurveyFor(TaskRecord record, Trip trip)
        {
            var survey = Surveys.FirstOrDefault(s => s.Session.ExternalId == record.Task.ExternalId && s.Session.TripId == trip.Id);
            if (survey == null)
            {
                var courier = Courier(record.Courier);
                survey = new SurveyRecord
                {
                    Session = new SurveySession
                    {
                        Id = _nextSurvey++,
                        CompanyCode = courier.Entity,
                        CourierId = courier.Id.ToString(),
                        TripId = trip.Id,
                        ExternalId = record.Task.ExternalId,
                        ContactName = record.Task.Contact ?? record.Task.Customer,
                        SurveySessionStatusId = 1,
                        Ts = DateTime.Now,
                    },
                };
                Surveys.Add(survey);
            }
            return survey;
        }
    }
}
