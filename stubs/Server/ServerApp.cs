// Stand-in for the courier back end (no real server available): the /ecourier/... web API the app's client calls, and the
// Bing Maps Locations call of the app's Bing address search, reached with the server as the app's HTTP proxy.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Quadetro.Phone.Model;
using Quadetro.Phone.Model.Dashboard;
using Quadetro.Phone.Model.Onboarding;
using Quadetro.Phone.Model.Payment;
using Quadetro.Phone.Model.Profile;
using Quadetro.Phone.Model.Settings;
using Quadetro.Phone.Model.Smart;

namespace Quadetro.Phone.Server
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            ServerApp.Build(args).Run();
        }
    }

    /// <summary>
    /// Builds the server. In-process use: Build(new[] { "--urls", "http://127.0.0.1:0" }), StartAsync,
    /// read app.Urls, StopAsync. "--seed path" picks another seed file; the state is the ServerState service.
    /// </summary>
    public static class ServerApp
    {
        // Request bodies of the client's own (service-layer) types, read by their declared names.
        private class OpenTripBody { public int VehicleId { get; set; } public int RouteId { get; set; } }
        private class OptimizeBody { public double StartLongitude { get; set; } public double StartLatitude { get; set; } }
        private class IdsBody { public string[] Id { get; set; } }
        private class ResolveBody { public int Id { get; set; } public string Data { get; set; } }
        private class ProfilingBody { public string AWB { get; set; } public string CompanyId { get; set; } }
        private class TimeSlotBody { public List<Guid> TaskGuidList { get; set; } public long TimeSlotId { get; set; } public string Comments { get; set; } }
        private class RescheduleBody { public string[] CollectionGuidList { get; set; } public string Comments { get; set; } public string Reason { get; set; } public string PickupDate { get; set; } public string ReadyTime { get; set; } public string LatestTime { get; set; } }
        private class SignUpBody { public string FirstName { get; set; } public string MobileNumber { get; set; } public string CountryCode { get; set; } public string PostCode { get; set; } }
        private class VerifyBody { public string MobileNumber { get; set; } public int VerificationCode { get; set; } }

        public static WebApplication Build(string[] args)
        {
            var builder = WebApplication.CreateBuilder(args);
            builder.Logging.AddFilter("Microsoft.AspNetCore", LogLevel.Warning);
            var state = ServerState.Load(builder.Configuration["seed"] ?? Path.Combine(AppContext.BaseDirectory, "seed.json"));
            builder.Services.AddSingleton(state);
            var app = builder.Build();

            app.MapPost("/ecourier/token", async Task<IResult> (HttpContext http) => Token(state, await http.Request.ReadFormAsync()));
            app.MapPost("/ecourier/callredirect", async Task<IResult> (HttpContext http) => CallRedirect(state, http, await http.Request.ReadFormAsync()));

            var api = app.MapGroup("/ecourier/api/v1").AddEndpointFilter(async (context, next) =>
            {
                var http = context.HttpContext;
                SeedCourier courier;
                lock (state.Gate)
                {
                    courier = state.Authorize(http.Request.Headers.Authorization);
                }
                if (courier == null)
                {
                    return Json(new { message = "Authorization has been denied for this request." }, 401);
                }
                var userId = (http.GetRouteValue("userid") ?? http.GetRouteValue("courierid")) as string;
                if (userId != null && !string.Equals(userId, courier.UserName, StringComparison.OrdinalIgnoreCase))
                {
                    return Error("The courier in the path is not the signed-in courier.");
                }
                http.Items["courier"] = courier;
                return await next(context);
            });
            MapTasks(api, state);
            MapTrips(api, state);
            MapLookups(api, state);
            MapPayments(api, state);
            MapProfile(api, state);
            MapOnboarding(app.MapGroup("/ecourier/api/v1"), state);
            // This route reads only addressLine and userLocation and checks no key, while the Bing
            // Maps Locations API requires a key and also takes locality, adminDistrict,
            // postalCode, countryRegion and maxResults.
            app.MapGet("/REST/v1/Locations", (string addressLine, string userLocation) => Locations(state, addressLine, userLocation));
            return app;
        }

        private static IResult Json(object value, int status = 200)
        {
            return Results.Content(JsonConvert.SerializeObject(value), "application/json", Encoding.UTF8, status);
        }

        private static IResult Error(string message, WebServiceErrorsCodes code = WebServiceErrorsCodes.Unknown, int status = 400)
        {
            return Json(new { message, errorCode = code, Description = message }, status);
        }

        private static IResult TripError(string tripId)
        {
            return Error("Trip " + tripId + " does not exist or is not open.", WebServiceErrorsCodes.TripDoesNotExist);
        }

        private static async Task<T> Body<T>(HttpContext http)
        {
            using var reader = new StreamReader(http.Request.Body);
            return JsonConvert.DeserializeObject<T>(await reader.ReadToEndAsync());
        }

        private static SeedCourier Me(HttpContext http)
        {
            return (SeedCourier)http.Items["courier"];
        }

        private static IResult Token(ServerState state, IFormCollection form)
        {
            lock (state.Gate)
            {
                SeedCourier courier;
                switch ((string)form["grant_type"])
                {
                    case "password":
                        courier = state.Courier(form["username"]);
                        if (courier == null || courier.Password != form["password"])
                        {
                            return Json(new { error = "invalid_grant", error_description = "The user name or password is incorrect." }, 400);
                        }
                        break;
                    case "refresh_token":
                        if (!state.RefreshTokens.Remove(form["refresh_token"].ToString(), out var user))
                        {
                            return Json(new { error = "invalid_grant", error_description = "The refresh token is invalid or expired." }, 400);
                        }
                        courier = state.Courier(user);
                        break;
                    default:
                        return Json(new { error = "unsupported_grant_type", error_description = "The grant type is not supported." }, 400);
                }
                var lifetime = TimeSpan.FromMinutes(state.Seed.TokenLifetimeMinutes);
                var token = new AccessToken
                {
                    Token = ServerState.NewToken(),
                    TokenType = "bearer",
                    Expires = DateTime.UtcNow.Add(lifetime),
                    RefreshToken = ServerState.NewToken(),
                    UserName = courier.Id.ToString(),
                    CourierName = courier.Name,
                };
                state.AccessTokens[token.Token] = (courier.UserName, token.Expires);
                state.RefreshTokens[token.RefreshToken] = courier.UserName;
                var body = JObject.FromObject(token);
                body["expires_in"] = (int)lifetime.TotalSeconds;
                return Json(body);
            }
        }

        private static void MapTasks(RouteGroupBuilder api, ServerState state)
        {
            api.MapGet("/tasks/{userid}/{tripid}/pulltasks", (string tripid, HttpContext http) =>
            {
                lock (state.Gate)
                {
                    if (state.OpenTripOf(Me(http), tripid) == null)
                    {
                        return TripError(tripid);
                    }
                    return Json(state.TasksOf(Me(http))
                        .Where(r => !r.Handshaked && (r.Task.Status == CourierTaskStatus.Open || r.Task.Status == CourierTaskStatus.Cancelled)
                            && (r.Task.ActionDate == null || r.Task.ActionDate.Value.Date <= DateTime.Today))
                        .Select(r => r.Task).ToList());
                }
            });

            api.MapPost("/handshake/{userid}/pulledtasks", async Task<IResult> (HttpContext http) =>
            {
                var guids = await Body<List<Guid>>(http);
                lock (state.Gate)
                {
                    foreach (var record in state.TasksOf(Me(http)).Where(r => guids.Contains(r.Task.Guid)))
                    {
                        record.Handshaked = true;
                    }
                }
                return Results.Ok();
            });

            api.MapPost("/tasks/{userid}/{tripid}/push", async (string tripid, HttpContext http) =>
            {
                var items = await Body<JArray>(http);
                var me = Me(http);
                lock (state.Gate)
                {
                    if (state.OpenTripOf(me, tripid) == null)
                    {
                        return TripError(tripid);
                    }
                    var received = new List<Guid>();
                    foreach (JObject item in items)
                    {
                        var push = item.ToObject<PushCourierTask>();
                        // The client writes these two as local clock text; the model's converter reads them as null.
                        push.CloseDate = LocalDate(item, "CloseDate");
                        push.NavigationStartDate = LocalDate(item, "NavigationStartDate");
                        var record = state.Tasks.FirstOrDefault(r => r.Task.Guid == push.Guid);
                        if (record == null)
                        {
                            record = new TaskRecord { Courier = me.UserName, Handshaked = true, Task = NewTask(push, state.Entity(me), me) };
                            state.Tasks.Add(record);
                        }
                        record.Updates.Add(push);
                        // A task since moved to another courier keeps its new owner's state.
                        if (record.Courier == me.UserName)
                        {
                            Apply(record.Task, push);
                        }
                        received.Add(push.Guid);
                    }
                    return Json(received);
                }
            });

            api.MapPost("/tasks/{courierid}/{tripid}/timeslot", async Task<IResult> (HttpContext http) =>
            {
                var body = await Body<TimeSlotBody>(http);
                lock (state.Gate)
                {
                    if (!state.Seed.TimeSlots.Values.Any(l => l.Any(s => s.Id == body.TimeSlotId)))
                    {
                        return Error("Unknown time slot " + body.TimeSlotId + ".");
                    }
                    foreach (var record in state.TasksOf(Me(http)).Where(r => body.TaskGuidList.Contains(r.Task.Guid)))
                    {
                        record.Task.TimeSlotId = (int)body.TimeSlotId;
                    }
                }
                return Results.Ok();
            });

            api.MapPost("/tasks/{userid}/UpdateCourierTasksWayPoint", () => Results.Ok());

            api.MapPost("/collections/{userid}/reschedule", async Task<IResult> (HttpContext http) =>
            {
                var body = await Body<RescheduleBody>(http);
                lock (state.Gate)
                {
                    if (!state.Seed.Settings.UncollectedReasons.Any(r => r.ReschedulingReason && r.Code == body.Reason))
                    {
                        return Error("Unknown rescheduling reason " + body.Reason + ".");
                    }
                    var collections = Collections(state, Me(http), body.CollectionGuidList);
                    if (collections == null)
                    {
                        return Error("A collection in the list is not assigned to this courier.");
                    }
                    var day = DateTime.ParseExact(body.PickupDate, "yyyy-M-dd", CultureInfo.InvariantCulture);
                    foreach (var record in collections)
                    {
                        record.Task.ActionDate = day;
                        record.Task.PrefTimeFrom = DateTime.ParseExact(body.ReadyTime, "yyyy-M-dd HH:mm:ss", CultureInfo.InvariantCulture);
                        record.Task.ActionBefore = record.Task.PrefTimeTo = DateTime.ParseExact(body.LatestTime, "yyyy-M-dd HH:mm:ss", CultureInfo.InvariantCulture);
                        record.Task.ReasonCode = body.Reason;
                        record.Task.Comments1 = body.Comments;
                        record.Handshaked = false;
                    }
                }
                return Results.Ok();
            });

            api.MapPost("/collections/{courierid}/reassign", async Task<IResult> (HttpContext http) =>
            {
                var body = await Body<ReassignCollection>(http);
                lock (state.Gate)
                {
                    var target = state.Seed.Couriers.FirstOrDefault(c => c.Id == body.newCourierId);
                    if (target == null)
                    {
                        return Error("Unknown courier " + body.newCourierId + ".");
                    }
                    var collections = Collections(state, Me(http), body.collectionGuidList);
                    if (collections == null)
                    {
                        return Error("A collection in the list is not assigned to this courier.");
                    }
                    foreach (var record in collections)
                    {
                        record.Courier = target.UserName;
                        record.Task.Comments1 = body.comments;
                        record.Handshaked = false;
                    }
                }
                return Results.Ok();
            });

            api.MapPost("/deliveries/{courierid}/verify", async Task<IResult> (HttpContext http) =>
            {
                var body = await Body<VerifiyDelivery>(http);
                lock (state.Gate)
                {
                    var open = state.TasksOf(Me(http)).Where(r => r.Task.Type == CourierTaskType.Delivery && r.Task.Status == CourierTaskStatus.Open).ToList();
                    var unknown = (body.id ?? new string[0]).FirstOrDefault(id => !open.Any(r => r.Task.ExternalId == id));
                    return unknown == null ? Results.Ok() : Error("Delivery " + unknown + " is not an open delivery of this courier.");
                }
            });

            api.MapPost("/runsheets/{userid}", async Task<IResult> (HttpContext http) =>
            {
                var runsheet = await Body<Runsheet>(http);
                lock (state.Gate)
                {
                    var errors = runsheet.Shipments.Where(s => !state.KnowsShipment(s.ShipmentNumber)).Select(s => new RunsheetItemWithError
                    {
                        ShipmentNumber = s.ShipmentNumber, Origin = s.Origin, Productgroup = s.Productgroup, Pieces = s.Pieces,
                        Sequence = s.Sequence, TimeSlotId = s.TimeSlotId, ErrorMessage = "Shipment not found.",
                    }).ToArray();
                    if (errors.Length > 0)
                    {
                        return Json(errors, 400);
                    }
                    runsheet.Reference = state.NextRunsheetReference();
                    // Shipments still in the warehouse go out with this courier.
                    foreach (var item in runsheet.Shipments)
                    {
                        var record = state.FindByHawb(item.ShipmentNumber);
                        if (record != null && record.Courier == null)
                        {
                            record.Courier = Me(http).UserName;
                            record.Task.ActionDate = DateTime.Today;
                            record.Task.TimeSlotId = item.TimeSlotId == 0 ? record.Task.TimeSlotId : item.TimeSlotId;
                        }
                    }
                    state.Runsheets.Add(runsheet);
                    return Json(new { runSheetReference = runsheet.Reference });
                }
            });

            api.MapPost("/datauploader/{userid}/{tripid}/images", async Task<IResult> (HttpContext http) => await StorePhotos(state, http));
            api.MapPost("/datauploader/{userid}/{tripid}/collectionimages", async Task<IResult> (HttpContext http) => await StorePhotos(state, http));

            api.MapGet("/surveys/{userid}/{tripid}/pullSessions", (string tripid, HttpContext http) =>
            {
                lock (state.Gate)
                {
                    var trip = state.OpenTripOf(Me(http), tripid);
                    if (trip == null)
                    {
                        return TripError(tripid);
                    }
                    return Json(state.TasksOf(Me(http))
                        .Where(r => r.Handshaked && r.Task.Type != CourierTaskType.Message && r.Task.ExternalId != null)
                        .Select(r => state.SurveyFor(r, trip).Session).ToList());
                }
            });

            api.MapPost("/surveys/{userid}/pushAnswers", async Task<IResult> (HttpContext http) =>
            {
                var answers = await Body<JArray>(http);
                lock (state.Gate)
                {
                    foreach (JObject answer in answers)
                    {
                        var id = (int)answer.GetValue("SessionId", StringComparison.OrdinalIgnoreCase);
                        var survey = state.Surveys.FirstOrDefault(s => s.Session.Id == id && s.Session.CourierId == Me(http).Id.ToString());
                        if (survey == null)
                        {
                            return Error("Unknown survey session " + id + ".");
                        }
                        survey.Answers.Add(answer);
                        survey.Session.SurveySessionStatusId = 2;
                    }
                }
                return Results.Ok();
            });
        }

        private static DateTimeOffset? LocalDate(JObject item, string name)
        {
            var value = item.GetValue(name, StringComparison.OrdinalIgnoreCase)?.ToObject<DateTime?>();
            return value.HasValue ? new DateTimeOffset(DateTime.SpecifyKind(value.Value, DateTimeKind.Local)) : (DateTimeOffset?)null;
        }

        /// <summary>A task the courier made on the device (new collection, message) as the server keeps it.</summary>
        private static CourierTask NewTask(PushCourierTask push, EntityInformation entity, SeedCourier me)
        {
            var message = push.MessageUpdateDocument;
            return new CourierTask
            {
                Guid = push.Guid, Type = push.Type, UserCreated = true, EntityId = entity.EntityId, BranchId = push.BranchId,
                Reference = push.Reference, Properties = push.Properties, AccountNumber = push.AccountNumber, Customer = push.Customer,
                Contact = push.Contact, City = push.City, Phone = push.Phone, ZipCode = push.ZipCode, Address = push.Address,
                Building = push.Building, Cash = push.Cash.ToString(CultureInfo.InvariantCulture), CashCurrency = push.CashCurrency,
                NumOfShipments = push.NumOfShipments, Pieces = push.Pieces, ActionDate = push.ActionDate ?? DateTime.Now,
                DueDate = push.DueDate, ActionBefore = push.ActionBefore, ExternalId = push.Guid.ToString(),
                MessageDetails = message == null ? null : new CourierTaskMessageDetails
                {
                    Body = message.CourierReply, CreatedBy = message.CreatedBy ?? me.Name, CreatedDate = message.CreatedDate ?? DateTime.Now, IsRead = true,
                },
            };
        }

        private static void Apply(CourierTask task, PushCourierTask push)
        {
            task.Status = push.Status;
            task.ClosedBy = push.ClosedBy;
            task.ReasonCode = push.ReasonCode;
            task.Comments1 = push.Comments;
            task.CloseDate = push.CloseDate;
            task.ClosedLatitude = push.Latitude;
            task.ClosedLongitude = push.Longitude;
            task.SignatureImageBase64 = push.Signature;
            task.NavigationDirectionsUsed = push.GPSNavigation != 0;
            task.NavigationStartDate = push.NavigationStartDate?.DateTime;
            var document = (TaskUpdateDocument)push.DeliveryUpdateDocument ?? push.CollectionUpdateDocument;
            if (document != null)
            {
                task.PINumber = document.PINumber;
                task.ReasonCode = document.ReasonCode ?? task.ReasonCode;
                task.Comments1 = document.Comments1 ?? task.Comments1;
                task.Comments2 = document.Comments2;
                task.ContactedOn = document.ContactedOn;
                task.Shipments = document.Shipments ?? task.Shipments;
            }
            if (push.DeliveryUpdateDocument?.CollectCharges != null)
            {
                task.HasCollectedCharges = push.DeliveryUpdateDocument.CollectCharges.Any(c => c.CollectedAmount > 0);
            }
            if (push.MessageUpdateDocument != null && task.MessageDetails != null)
            {
                task.MessageDetails.CourierReply = push.MessageUpdateDocument.CourierReply;
                task.MessageDetails.IsRead = true;
                task.MessageDetails.ModifiedDate = DateTime.Now;
            }
        }

        /// <summary>The courier's collections named by external id (braces optional), or null when one is not theirs.</summary>
        private static List<TaskRecord> Collections(ServerState state, SeedCourier me, string[] ids)
        {
            var mine = state.TasksOf(me).Where(r => r.Task.Type == CourierTaskType.Collection).ToList();
            var found = (ids ?? new string[0]).Select(id => mine.FirstOrDefault(r => string.Equals(r.Task.ExternalId?.Trim('{', '}'), id?.Trim('{', '}'), StringComparison.OrdinalIgnoreCase))).ToList();
            return found.Count == 0 || found.Contains(null) ? null : found;
        }

        private static async Task<IResult> StorePhotos(ServerState state, HttpContext http)
        {
            var photos = await Body<JArray>(http);
            lock (state.Gate)
            {
                foreach (JObject photo in photos)
                {
                    var guid = photo.GetValue("taskGuid", StringComparison.OrdinalIgnoreCase).ToObject<Guid>();
                    if (!state.Photos.TryGetValue(guid, out var list))
                    {
                        state.Photos[guid] = list = new List<JObject>();
                    }
                    list.Add(photo);
                }
            }
            return Results.Ok();
        }

        private static void MapTrips(RouteGroupBuilder api, ServerState state)
        {
            api.MapPost("/trips/{userid}/open", async Task<IResult> (HttpContext http) =>
            {
                var body = await Body<OpenTripBody>(http);
                lock (state.Gate)
                {
                    if (!state.Seed.Settings.Vehicles.Any(v => v.Id == body.VehicleId) || !state.Seed.Settings.Routes.Any(r => r.Id == body.RouteId))
                    {
                        return Error("Unknown vehicle or route.");
                    }
                    return Json(new { tripId = state.OpenTrip(Me(http), body.VehicleId, body.RouteId).Id });
                }
            });

            api.MapPost("/trips/{tripid}/close", (string tripid, HttpContext http) =>
            {
                lock (state.Gate)
                {
                    var trip = state.Trips.FirstOrDefault(t => t.Id == tripid && t.Courier == Me(http).UserName);
                    if (trip == null)
                    {
                        return Error("Trip " + tripid + " does not exist.", WebServiceErrorsCodes.TripDoesNotExist);
                    }
                    if (trip.Closed != null)
                    {
                        return Error("Trip " + tripid + " is already closed.", WebServiceErrorsCodes.TRIP_ALREADY_CLOSED);
                    }
                    trip.Closed = DateTime.Now;
                    return Results.Ok();
                }
            });

            api.MapPost("/trips/{tripid}/optimize", async (string tripid, HttpContext http) =>
            {
                var body = await Body<OptimizeBody>(http);
                lock (state.Gate)
                {
                    if (state.OpenTripOf(Me(http), tripid) == null)
                    {
                        return TripError(tripid);
                    }
                    var open = state.TasksOf(Me(http)).Select(r => r.Task).Where(t => t.Status == CourierTaskStatus.Open && t.Type != CourierTaskType.Message).ToList();
                    var located = open.Where(t => t.Latitude.HasValue && t.Longitude.HasValue).ToList();
                    var result = new TaskOptimizationResult
                    {
                        OptimizedTasks = new List<TaskOptimizationResult.OptimizedTask>(),
                        UnoptimizedTasks = open.Except(located).Select(t => new TaskOptimizationResult.UnoptimizedTask { Guid = t.Guid }).ToList(),
                    };
                    // Nearest stop first, then the nearest to that one, and so on.
                    double lat = body.StartLatitude, lng = body.StartLongitude;
                    var eta = DateTime.Now;
                    while (located.Count > 0)
                    {
                        var next = located.OrderBy(t => Km(lat, lng, t.Latitude.Value, t.Longitude.Value)).First();
                        eta = eta.AddHours(Km(lat, lng, next.Latitude.Value, next.Longitude.Value) / state.Seed.AverageSpeedKmh);
                        result.OptimizedTasks.Add(new TaskOptimizationResult.OptimizedTask { Guid = next.Guid, Eta = eta, Order = result.OptimizedTasks.Count + 1 });
                        lat = next.Latitude.Value;
                        lng = next.Longitude.Value;
                        located.Remove(next);
                    }
                    return Json(result);
                }
            });

            api.MapPost("/datauploader/{userid}/{tripid}/PublishCourierLocation", async (string tripid, HttpContext http) =>
            {
                var locations = await Body<List<Location>>(http);
                lock (state.Gate)
                {
                    if (state.OpenTripOf(Me(http), tripid) == null)
                    {
                        return TripError(tripid);
                    }
                    if (!state.Locations.TryGetValue(Me(http).UserName, out var list))
                    {
                        state.Locations[Me(http).UserName] = list = new List<Location>();
                    }
                    list.AddRange(locations);
                    return Results.Ok();
                }
            });

            api.MapGet("/SpotRecycleTrips/{tripId}", (string tripId, HttpContext http) =>
            {
                lock (state.Gate)
                {
                    var me = Me(http);
                    var trip = state.OpenTripOf(me, tripId);
                    if (trip == null)
                    {
                        return TripError(tripId);
                    }
                    if (!state.Seed.Spots.TryGetValue(me.UserName, out var spot))
                    {
                        return Json(null);
                    }
                    var id = 0;
                    return Json(new SpotLocation
                    {
                        TripId = long.Parse(trip.Id), CourierId = me.Id, CourierName = me.Name, BranchId = me.BranchId,
                        BranchName = state.Seed.Settings.Branches.FirstOrDefault(b => b.Id == me.BranchId)?.Name,
                        DispatchedLocationId = spot.DispatchedLocationId, StatusId = 1, CompanyId = state.Entity(me).EntityId,
                        DispatchedLocationLatitude = spot.Latitude, DispatchedLocationLongitude = spot.Longitude, DispatchedLocationName = spot.Name,
                        SpotRecycleTripShipment = spot.Shipments.Select(s => new SpotRecycleTripShipment
                        {
                            ShipmentId = ++id, TripId = int.Parse(trip.Id), ShipmentNumber = s, StatusId = 1, OfdPcs = 1,
                        }).ToList(),
                    });
                }
            });
        }

        private static double Km(double lat1, double lng1, double lat2, double lng2)
        {
            double rad(double d) => d * Math.PI / 180;
            var a = Math.Pow(Math.Sin(rad(lat2 - lat1) / 2), 2) + Math.Cos(rad(lat1)) * Math.Cos(rad(lat2)) * Math.Pow(Math.Sin(rad(lng2 - lng1) / 2), 2);
            return 6371 * 2 * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1 - a));
        }

        private static void MapLookups(RouteGroupBuilder api, ServerState state)
        {
            api.MapGet("/settings/{userid}", (HttpContext http) =>
            {
                lock (state.Gate)
                {
                    var settings = JsonConvert.DeserializeObject<QuadetroSettings>(JsonConvert.SerializeObject(state.Seed.Settings));
                    settings.EntityInformation = JsonConvert.DeserializeObject<EntityInformation>(JsonConvert.SerializeObject(state.Entity(Me(http))));
                    settings.EntityInformation.UtcTimeOffset = TimeZoneInfo.Local.GetUtcOffset(DateTime.Now).TotalHours;
                    var redirect = settings.EntityInformation.PhoneCallRedirectURL;
                    if (redirect != null && redirect.StartsWith("/"))
                    {
                        settings.EntityInformation.PhoneCallRedirectURL = http.Request.Scheme + "://" + http.Request.Host + redirect;
                    }
                    return Json(settings);
                }
            });

            api.MapGet("/customers", (string accountno, string entity) =>
            {
                lock (state.Gate)
                {
                    return state.Seed.Customers.TryGetValue(entity ?? "", out var customers) && customers.TryGetValue(accountno ?? "", out var customer)
                        ? Json(customer) : Error("Customer " + accountno + " not found.", status: 404);
                }
            });

            api.MapGet("/customers/GetCustomerTPAddresses", (string phoneNumber, string countryCode) =>
            {
                string digits(string s) => new string((s ?? "").Where(char.IsDigit).ToArray());
                lock (state.Gate)
                {
                    var addresses = state.Seed.CustomerAddresses.TryGetValue(countryCode ?? "", out var list) ? list : new List<CustomerAddress>();
                    return Json(addresses.Where(a => digits(a.PhoneNumber) == digits(phoneNumber)).ToList());
                }
            });

            api.MapGet("/couriers", (string entityId, string skipCourierId) =>
            {
                lock (state.Gate)
                {
                    return Json(state.Seed.Couriers
                        .Where(c => state.Entity(c).EntityId.ToString() == entityId && !string.Equals(c.UserName, skipCourierId, StringComparison.OrdinalIgnoreCase))
                        .Select(c => new Courier { Id = c.Id, Name = c.Name }).ToList());
                }
            });

            api.MapGet("/appversions/ValidateVersion", (string version, string entity, HttpContext http) =>
            {
                if (Version.TryParse(version, out var given) && given < Version.Parse(state.Seed.MinimumAppVersion))
                {
                    return Error("Application version " + version + " is no longer supported; please update to " + state.Seed.MinimumAppVersion + " or later.");
                }
                return Json(new ApplicationError { Message = "Application version " + version + " is supported.", Username = Me(http).UserName, Entity = entity });
            });

            api.MapGet("/TimeFrame/Get", (string routeCode, bool includeToday, HttpContext http) =>
            {
                lock (state.Gate)
                {
                    if (!state.Seed.TimeSlots.TryGetValue(routeCode ?? "", out var slots))
                    {
                        return Error("Unknown route code " + routeCode + ".");
                    }
                    var first = includeToday ? DateTime.Today : DateTime.Today.AddDays(1);
                    return Json(Enumerable.Range(0, 7).Select(i => first.AddDays(i)).Select(day => new Frames
                    {
                        Day = day,
                        DayIsAlowed = !state.Seed.ClosedDays.Contains(day.DayOfWeek),
                        TimeFrames = slots.Select(s => new Timeline
                        {
                            Id = s.Id, Name = s.Name, FromTime = s.FromTime, ToTime = s.ToTime, MaxNoShipments = s.MaxNoShipments,
                            // Other couriers' tasks only: the app adds the courier's own routed tasks to this count itself.
                            NoShipments = state.Tasks.Count(r => r.Courier != Me(http).UserName && r.Task.TimeSlotId == s.Id && r.Task.Status == CourierTaskStatus.Open && (r.Task.ActionDate ?? DateTime.Today).Date == day),
                        }).ToList(),
                    }).ToList());
                }
            });

            api.MapPost("/shipmentprofiling/validate", async Task<IResult> (HttpContext http) =>
            {
                var body = await Body<ProfilingBody>(http);
                lock (state.Gate)
                {
                    long.TryParse(body.CompanyId, out var companyId);
                    var known = state.KnowsShipment(body.AWB);
                    state.Seed.ShipmentProfiles.TryGetValue(body.AWB ?? "", out var profile);
                    profile = profile ?? new ShipmentProfile();
                    return Json(new
                    {
                        awb = body.AWB, companyId, validate = known,
                        forceValidateNewInstruction = profile.ForceValidateNewInstruction, deliveryInstructionValue = profile.DeliveryInstructionValue,
                        forceValidateReturn = profile.ForceValidateReturn, returnValue = profile.ReturnValue,
                        cacShipment = !string.IsNullOrEmpty(profile.CACShipmentValue), cacShipmentValue = profile.CACShipmentValue,
                    });
                }
            });

            api.MapPost("/ShipmentTracking/History", async Task<IResult> (HttpContext http) =>
            {
                var call = await Body<JObject>(http);
                lock (state.Gate)
                {
                    state.CallHistory.Add(call);
                }
                Console.WriteLine("[history] " + call["ShipmentId"] + ": " + call["Comment1"] + " | " + call["Comment2"]);
                return Results.Ok();
            });

            api.MapPost("/SmartShipmentOTP/ResendPin", (string shipmentNumber, HttpContext http) =>
            {
                lock (state.Gate)
                {
                    var record = state.FindByHawb(shipmentNumber ?? "");
                    if (record == null || record.Courier != Me(http).UserName || record.Task.DeliveryDetails?.IsSmartShipment != true)
                    {
                        return Error("Shipment " + shipmentNumber + " is not a smart shipment of this courier.");
                    }
                    var pin = RandomNumberGenerator.GetInt32(1000, 10000).ToString();
                    state.SmartPins[shipmentNumber] = pin;
                    Console.WriteLine("[sms] Smart OTP for shipment " + shipmentNumber + " sent to " + (record.Task.DeliveryDetails.ConsigneeMobile ?? record.Task.Mobile) + ": " + pin);
                    return Json(new SmartOtpResponse { Status = 200, Message = "Success", Data = new Data { Status = "The PIN was sent to the consignee." } });
                }
            });

            api.MapPost("/SmartShipmentOTP/validatePin", (string shipmentNumber, string pin) =>
            {
                lock (state.Gate)
                {
                    string status;
                    if (!state.SmartPins.TryGetValue(shipmentNumber ?? "", out var sent))
                    {
                        status = "No PIN was sent for this shipment";
                    }
                    else if (sent == pin)
                    {
                        status = "Pin Verified";
                        state.SmartPins.Remove(shipmentNumber);
                    }
                    else
                    {
                        status = "Invalid Pin";
                    }
                    return Json(new SmartOtpResponse { Status = 200, Message = "Success", Data = new Data { ValidationStatus = status, Status = status } });
                }
            });

            api.MapGet("/printLabel/{hawb}", (string hawb) =>
            {
                lock (state.Gate)
                {
                    var task = state.FindByHawb(hawb)?.Task;
                    var label = "^XA^CF0,30^FO40,40^FD" + (task?.Customer ?? "") + "^FS^FO40,80^FD" + (task?.Address ?? "") + " " + (task?.City ?? "")
                        + "^FS^FO40,130^BY3^BCN,120,Y,N,N^FD" + hawb + "^FS^XZ";
                    return Json(Encoding.ASCII.GetBytes(label));
                }
            });

            api.MapPost("/errors/reportsingle", () => Results.Ok());
            api.MapPost("/mobiles", () => Results.Ok());
        }

        private static void MapPayments(RouteGroupBuilder api, ServerState state)
        {
            api.MapPost("/payment/{userid}/refresh", async Task<IResult> (HttpContext http) =>
            {
                var body = await Body<IdsBody>(http);
                lock (state.Gate)
                {
                    var result = new List<object>();
                    foreach (var awb in body.Id ?? new string[0])
                    {
                        // The app names its deliveries by their external id here.
                        var task = (state.FindByHawb(awb) ?? state.Tasks.FirstOrDefault(r => r.Task.ExternalId == awb))?.Task;
                        if (task == null)
                        {
                            continue;
                        }
                        var types = (task.DeliveryDetails?.Charges ?? new CourierTaskCollectCharges[0]).Select(c => c.CollectionType?.ToUpperInvariant()).ToList();
                        bool paid = ServerState.Hawbs(task).Any(state.Seed.PaidAwbs.Contains);
                        result.Add(new
                        {
                            AwbNumber = awb,
                            Charges = new
                            {
                                Cc = types.Contains("CC") ? paid : (bool?)null,
                                Cod = types.Contains("COD") ? paid : (bool?)null,
                                Custom = types.Any(t => t != "CC" && t != "COD") ? paid : (bool?)null,
                            },
                        });
                    }
                    return Json(result);
                }
            });

            api.MapPost("/payment/{userid}/resolve", async Task<IResult> (HttpContext http) =>
            {
                var body = await Body<ResolveBody>(http);
                lock (state.Gate)
                {
                    var task = state.TasksOf(Me(http)).Select(r => r.Task).FirstOrDefault(t => t.DeliveryDetails?.PaymentQrCode == body.Data);
                    if (body.Data == null || task == null || !state.Seed.QrPayments.TryGetValue(body.Data, out var payment))
                    {
                        return Error("No payment was found for this code.");
                    }
                    var charges = task.DeliveryDetails.Charges.Where(c => c.IsCollectable).ToList();
                    return Json(new
                    {
                        payment.TerminalNumber, payment.AuthorizationNumber, payment.ReferenceNumber, payment.CardType, payment.CardNumber,
                        TxDate = DateTime.Now, Amount = charges.Sum(c => c.Amount), Currency = charges.FirstOrDefault()?.Currency, payment.CardExDate,
                    });
                }
            });

            api.MapPost("/payment/{courierid}/merchantSettings", async Task<IResult> (HttpContext http) =>
            {
                var body = await Body<MerchantCode>(http);
                lock (state.Gate)
                {
                    var entity = state.Entity(Me(http));
                    return entity.CountryCode == body.CountryCode
                        ? Json(new MerchantInfo { MerchantId = entity.MerchantId, MerchantPassword = entity.MerchantPassword })
                        : Error("No merchant for country " + body.CountryCode + ".");
                }
            });

            api.MapGet("/payment/status/{ecr}", (string ecr, HttpContext http) =>
            {
                lock (state.Gate)
                {
                    var payment = state.TasksOf(Me(http)).SelectMany(r => r.Updates).Select(u => u.DeliveryUpdateDocument?.Payment).LastOrDefault(p => p?.TrackId == ecr);
                    if (payment == null)
                    {
                        return Json(new GeideaStatus { Ecr = ecr, Result = new PaymentResult { IsSuccess = false, ErrorCode = "404", ErrorMessage = "No transaction was found for " + ecr + "." } });
                    }
                    return Json(new GeideaStatus
                    {
                        Ecr = ecr, Requesttime = payment.TxDate, Terminal = payment.TerminalNumber, Rrn = payment.ReferenceNumber, Cardscheme = payment.CardType,
                        CardType = payment.CardType, TrxAmt = payment.Amount.ToString(CultureInfo.InvariantCulture), Authcode = payment.ApprovalCode ?? payment.AuthorizationNumber,
                        Respcode = payment.ResponseCode, Description = payment.ResponseMessage, Result = new PaymentResult { IsSuccess = true },
                    });
                }
            });
        }

        private static void MapProfile(RouteGroupBuilder api, ServerState state)
        {
            api.MapGet("/couriers/GetCourierRatingSummary", (string courierId, HttpContext http) =>
            {
                return string.Equals(courierId, Me(http).UserName, StringComparison.OrdinalIgnoreCase) ? Json(new RatingCollection { OverallRating = Me(http).Rating }) : Error("Unknown courier " + courierId + ".");
            });

            api.MapGet("/CourierDashboard/Get", (string courierId, string statusId, HttpContext http) =>
            {
                var me = Me(http);
                if (!string.Equals(courierId, me.UserName, StringComparison.OrdinalIgnoreCase))
                {
                    return Error("Unknown courier " + courierId + ".");
                }
                lock (state.Gate)
                {
                    return Json(Dashboard(state, me, statusId));
                }
            });

            api.MapPost("/CourierProfile/UploadCourierImage/{courierId}", async (string courierId, HttpContext http) =>
            {
                var body = await Body<CourierImage>(http);
                byte[] image;
                try
                {
                    image = Convert.FromBase64String(body.Image ?? "");
                }
                catch (FormatException)
                {
                    return Error("The image is not base64 data.");
                }
                lock (state.Gate)
                {
                    state.CourierImages[courierId] = image;
                }
                return Results.Ok();
            });

            api.MapGet("/CourierProfile/GetCourierImage/{courierId}", (string courierId) =>
            {
                lock (state.Gate)
                {
                    return Json(state.CourierImages.TryGetValue(courierId, out var image) ? image : null);
                }
            });
        }

        /// <summary>
        /// Targets and the per-courier figures the server has no source for come from the seed; the stop and
        /// delivery counts are the courier's closed tasks in the period (1 day, 2 week, 3 month).
        /// </summary>
        private static DashboardModel Dashboard(ServerState state, SeedCourier me, string statusId)
        {
            var model = JsonConvert.DeserializeObject<DashboardModel>(JsonConvert.SerializeObject(state.Seed.Dashboard));
            var today = DateTime.Today;
            var from = statusId == "3" ? new DateTime(today.Year, today.Month, 1) : statusId == "2" ? today.AddDays(-(((int)today.DayOfWeek + 6) % 7)) : today;
            var closed = state.TasksOf(me).Select(r => r.Task).Where(t => t.Status == CourierTaskStatus.Closed && t.CloseDate?.Date >= from).ToList();
            model.KpiDetails.StopsProductivity.Value = closed.Count(t => t.Type != CourierTaskType.Message).ToString();
            model.KpiDetails.DeliveryPerformanceToTarget.Value = closed.Count(t => t.Type == CourierTaskType.Delivery && t.PINumber == "SH005").ToString();
            var groups = new[]
            {
                new[] { model.KpiDetails.StopsProductivity, model.KpiDetails.DeliveryPerformanceToTarget, model.KpiDetails.CodFirstAttempt, model.KpiDetails.ECommFirstAttempt, model.KpiDetails.OfdPerformance },
                new[] { model.PerformanceDetails.ScannerUsage, model.PerformanceDetails.PrefferedDeliveryWindow, model.PerformanceDetails.OnTimeCollection, model.PerformanceDetails.Departure },
                new[] { model.TimeDetails.ProductiveHoursCompliance },
            };
            var averages = new List<double>();
            foreach (var group in groups)
            {
                foreach (var item in group)
                {
                    var target = double.Parse(item.Target, CultureInfo.InvariantCulture);
                    item.Compliance = Math.Min(100, Math.Round(100 * double.Parse(item.Value, CultureInfo.InvariantCulture) / target)).ToString(CultureInfo.InvariantCulture);
                }
                averages.Add(Math.Round(group.Average(i => double.Parse(i.Compliance, CultureInfo.InvariantCulture))));
            }
            model.Kpi = averages[0].ToString(CultureInfo.InvariantCulture);
            model.Performance = averages[1].ToString(CultureInfo.InvariantCulture);
            model.Time = averages[2].ToString(CultureInfo.InvariantCulture);
            model.Overall = Math.Round(averages.Average()).ToString(CultureInfo.InvariantCulture);
            model.Date = today.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
            model.Week = ISOWeek.GetWeekOfYear(today).ToString(CultureInfo.InvariantCulture);
            model.Month = today.ToString("MMMM", CultureInfo.InvariantCulture);
            model.CourierId = me.Id;
            model.CourierName = me.Name;
            model.CourierGroup = me.Group;
            model.CourierBranch = me.BranchId;
            model.CourierEntity = me.Entity;
            return model;
        }

        private static void MapOnboarding(RouteGroupBuilder open, ServerState state)
        {
            open.MapGet("/signup/countries", () =>
            {
                return Json(state.Seed.Countries);
            });

            open.MapGet("/signup/searchcities/{countrycode}", (string countrycode, string city) =>
            {
                var cities = state.Seed.Cities.TryGetValue(countrycode, out var list) ? list : new List<string>();
                return Json(cities.Where(c => c.StartsWith(city ?? "", StringComparison.OrdinalIgnoreCase)).ToList());
            });

            open.MapPost("/signup", async Task<IResult> (HttpContext http) =>
            {
                var form = await Body<JObject>(http);
                var body = form.ToObject<SignUpBody>();
                lock (state.Gate)
                {
                    var country = state.Seed.Countries.FirstOrDefault(c => c.Code == body.CountryCode);
                    if (string.IsNullOrWhiteSpace(body.FirstName) || string.IsNullOrWhiteSpace(body.MobileNumber) || country == null)
                    {
                        return Error("First name, mobile number and a known country are required.");
                    }
                    if (country.PostCodeRequired && string.IsNullOrWhiteSpace(body.PostCode))
                    {
                        return Error("A post code is required for " + country.Name + ".");
                    }
                    if (state.Applicants.TryGetValue(body.MobileNumber, out var known) && known.Registration != null)
                    {
                        return Error("This mobile number is already registered.");
                    }
                    var applicant = new Applicant { Code = RandomNumberGenerator.GetInt32(100000, 1000000) };
                    state.Applicants[body.MobileNumber] = applicant;
                    Console.WriteLine("[sms] Verification code for " + body.MobileNumber + ": " + applicant.Code);
                    return Results.Ok();
                }
            });

            open.MapPost("/signup/verify", async Task<IResult> (HttpContext http) =>
            {
                var body = await Body<VerifyBody>(http);
                lock (state.Gate)
                {
                    if (body.MobileNumber == null || !state.Applicants.TryGetValue(body.MobileNumber, out var applicant) || applicant.Code != body.VerificationCode)
                    {
                        return Error("The verification code is incorrect.");
                    }
                    var now = DateTimeOffset.UtcNow;
                    applicant.Token = new OnboardingAccessToken
                    {
                        Token = ServerState.NewToken(), ExpiresIn = TimeSpan.FromDays(1).TotalSeconds, UserName = body.MobileNumber,
                        IssuedUtc = now, ExpiresUtc = now.AddDays(1),
                    };
                    return Json(applicant.Token);
                }
            });

            open.MapGet("/registration/{mobileNumber}/settings/{countryCode}", (string mobileNumber, string countryCode, HttpContext http) =>
            {
                lock (state.Gate)
                {
                    if (FindApplicant(state, http, mobileNumber) == null)
                    {
                        return Json(new { message = "The onboarding token is not valid." }, 401);
                    }
                    return state.Seed.OnboardingSettings.TryGetValue(countryCode, out var settings) ? Json(settings) : Error("Onboarding is not open in " + countryCode + ".");
                }
            });

            open.MapPost("/registration/{mobileNumber}", async (string mobileNumber, HttpContext http) =>
            {
                var body = await Body<JObject>(http);
                lock (state.Gate)
                {
                    var applicant = FindApplicant(state, http, mobileNumber);
                    if (applicant == null)
                    {
                        return Json(new { message = "The onboarding token is not valid." }, 401);
                    }
                    applicant.Registration = body;
                    Console.WriteLine("[onboarding] Registration received for " + mobileNumber);
                    return Results.Ok();
                }
            });
        }

        private static Applicant FindApplicant(ServerState state, HttpContext http, string mobileNumber)
        {
            var token = (string)http.Request.Headers["AMX-OnboardingToken"];
            return state.Applicants.TryGetValue(mobileNumber, out var applicant) && applicant.Token != null
                && applicant.Token.Token == token && applicant.Token.ExpiresUtc > DateTimeOffset.UtcNow ? applicant : null;
        }

        /// <summary>
        /// The geocoder: the addresses the server knows (its tasks' and customers', with their points and cities) that hold
        /// every word of addressLine, nearest to userLocation ("lat,lng") first; none found is an empty resource set.
        /// </summary>
        private static IResult Locations(ServerState state, string addressLine, string userLocation)
        {
            string name(params string[] parts) => string.Join(", ", parts.Where(p => !string.IsNullOrWhiteSpace(p)));
            var words = (addressLine ?? "").Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries);
            var near = userLocation?.Split(',').Select(n => double.Parse(n, CultureInfo.InvariantCulture)).ToArray();
            lock (state.Gate)
            {
                var known = state.Tasks.Select(r => r.Task).Where(t => t.Latitude.HasValue && t.Longitude.HasValue)
                    .Select(t => (Name: name(t.Address, t.Address2, t.City), Lat: t.Latitude.Value, Lng: t.Longitude.Value))
                    .Concat(state.Seed.CustomerAddresses.Values.SelectMany(l => l).Where(a => a.YCoordinate.HasValue && a.XCoordinate.HasValue)
                        .Select(a => (Name: name(a.BuildingNumber, a.Street, a.Area, a.City), Lat: (double)(decimal)a.YCoordinate.Value, Lng: (double)(decimal)a.XCoordinate.Value)));
                // Only addresses already held in the state can match, and each word must begin
                // some part of the name; Bing geocodes addresses in general, uses userLocation
                // only as a hint and returns at most maxResults (five unless set), while here
                // every match is returned, nearest first.
                var found = known.Where(a => words.Length > 0 && words.All(w => a.Name.Split(' ', ',').Any(n => n.StartsWith(w, StringComparison.OrdinalIgnoreCase))))
                    .DistinctBy(a => a.Name).OrderBy(a => near == null ? 0 : Km(near[0], near[1], a.Lat, a.Lng)).ToList();
                // Each resource holds only a name and a point whose coordinates are latitude then
                // longitude, as in Bing; Bing's resources also carry address, bbox, confidence and
                // match codes, and its response adds statusCode and further fields.
                return Json(new { resourceSets = new[] { new { resources = found.Select(a => new { name = a.Name, point = new { coordinates = new[] { a.Lat, a.Lng } } }) } } });
            }
        }

        /// <summary>The telephony bridge the entity's PhoneCallRedirectURL points at (Basic auth, form body).</summary>
        private static IResult CallRedirect(ServerState state, HttpContext http, IFormCollection form)
        {
            lock (state.Gate)
            {
                var header = (string)http.Request.Headers.Authorization ?? "";
                var credentials = header.StartsWith("Basic ") ? Encoding.UTF8.GetString(Convert.FromBase64String(header.Substring(6))) : "";
                if (!state.Seed.Entities.Any(e => e.PhoneCallRedirectURLUser != null
                    && credentials == e.PhoneCallRedirectURLUser + ":" + Encoding.UTF8.GetString(Convert.FromBase64String(e.PhoneCallRedirectURLPassword))))
                {
                    return Json(new { Message = "The call service credentials are not valid." }, 401);
                }
                var awb = (string)form["AWBNumber"];
                if (state.FindByHawb(awb ?? "") == null)
                {
                    return Json(new { Message = "Shipment " + awb + " was not found." }, 400);
                }
                Console.WriteLine("[call] Bridging agent " + form["AgentNumber"] + " to " + form["CustomerNumber"] + " for " + awb);
                return Json(new { Message = "Connecting the call: your phone will ring shortly." });
            }
        }
    }
}
