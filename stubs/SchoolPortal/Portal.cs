// Stand-in for the school's web API, as the app calls it (Core/Services/Api.cs): sign-in against
// the accounts in accounts.json, the data download from each account's data file, and billing
// nonces. Sessions live in memory, so a restart forgets every token.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text.Json;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;

namespace SchoolPortal
{
    public class Account
    {
        public string Username { get; set; }
        public string Password { get; set; }
        public string SiteNumber { get; set; }
        public string SiteName { get; set; }
        public string DataFile { get; set; }
    }

    public class SignIn
    {
        public string Username { get; set; }
        public string Password { get; set; }
        public string SiteNumber { get; set; }
    }

    public static class Portal
    {
        public static void Main(string[] args)
        {
            Build(args, Directory.GetCurrentDirectory()).Run();
        }

        /// <summary>
        /// The portal on the loopback address given with --urls (http://127.0.0.1:5080 when none is
        /// given), reading accounts.json and the data files in folder.
        /// </summary>
        public static WebApplication Build(string[] args, string folder)
        {
            var builder = WebApplication.CreateBuilder(args);
            var urls = builder.Configuration["urls"] ?? "http://127.0.0.1:5080";
            foreach (var url in urls.Split(';'))
            {
                var host = new Uri(url).Host;
                if (host != "localhost" && !(IPAddress.TryParse(host, out var address) && IPAddress.IsLoopback(address)))
                    throw new ArgumentException("The portal serves only a loopback address: " + url);
            }
            builder.WebHost.UseUrls(urls);
            builder.Services.ConfigureHttpJsonOptions(o => o.SerializerOptions.PropertyNamingPolicy = null);

            var app = builder.Build();
            var sessions = new ConcurrentDictionary<string, Account>();

            app.MapPost("/authentication/signin", (SignIn request) =>
            {
                if (string.IsNullOrWhiteSpace(request.Username) || string.IsNullOrWhiteSpace(request.Password))
                    return Error(401, "Please enter your username and password.");

                var accounts = JsonSerializer.Deserialize<List<Account>>(File.ReadAllText(Path.Combine(folder, "accounts.json")));
                var matches = accounts.Where(i => string.Equals(i.Username, request.Username.Trim(), StringComparison.OrdinalIgnoreCase)
                    && i.Password == request.Password).ToList();
                if (!string.IsNullOrWhiteSpace(request.SiteNumber))
                    matches = matches.Where(i => i.SiteNumber == request.SiteNumber.Trim()).ToList();

                if (matches.Count == 0)
                    return Error(401, "The username, password or site number is not correct.");
                if (matches.Count > 1)
                    return Error(409, "This username is used at more than one school. Please enter your site number.");

                var token = NewToken();
                sessions[token] = matches[0];
                return Results.Json(new { Token = token, matches[0].SiteName });
            });

            app.MapGet("/mobile", (HttpRequest request) =>
            {
                if (!sessions.TryGetValue(Token(request), out var account))
                    return Error(401, "Your session has ended. Please sign in again.");

                // Read anew on each request, so a changed file is served at once.
                var json = File.ReadAllText(Path.Combine(folder, account.DataFile));
                var lastUploaded = JsonDocument.Parse(json).RootElement.GetProperty("Info")[0].GetProperty("LastUploaded").GetInt32();
                var header = request.Headers["X-HM-LastUploaded"].FirstOrDefault() ?? request.Headers["LastUploaded"].FirstOrDefault();
                if (int.TryParse(header, out var known) && known >= lastUploaded)
                    return Results.StatusCode(304);

                return Results.Text(json, "application/json");
            });

            app.MapGet("/billingnonce", (HttpRequest request) =>
            {
                if (!sessions.ContainsKey(Token(request)))
                    return Error(401, "Your session has ended. Please sign in again.");

                return Results.Json(NewToken());
            });

            return app;
        }

        static string Token(HttpRequest request) =>
            request.Headers["X-HM-Token"].FirstOrDefault() ?? request.Headers["Token"].FirstOrDefault() ?? "";

        static string NewToken() => Convert.ToHexString(RandomNumberGenerator.GetBytes(16)).ToLowerInvariant();

        static IResult Error(int status, string message) => Results.Json(new { Message = message }, statusCode: status);
    }
}
