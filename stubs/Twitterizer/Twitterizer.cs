// Stand-in for the Twitterizer library and the Twitter service behind it:
// the statuses are kept in memory for as long as the site runs.
using System.Collections.Generic;
using System.Linq;

namespace Twitterizer
{
    public class OAuthTokens
    {
        public string AccessToken { get; set; }
        public string AccessTokenSecret { get; set; }
        public string ConsumerKey { get; set; }
        public string ConsumerSecret { get; set; }
    }

    public class TwitterResponse<T>
    {
        public T ResponseObject { get; set; }
        public string ErrorMessage { get; set; }
    }

    public class TwitterUser
    {
        public string Name { get; set; }
        public string ProfileImageLocation { get; set; }
    }

    public class TwitterStatusCollection : List<TwitterStatus> { }

    public class TimelineOptions
    {
        public int Page { get; set; }
        public int Count { get; set; }
    }

    public class TwitterStatus
    {
        internal static readonly List<TwitterStatus> Posted = new List<TwitterStatus>();

        public string Text { get; set; }
        public TwitterUser User { get; set; }

        public static TwitterResponse<TwitterStatus> Update(OAuthTokens tokens, string text)
        {
            TwitterResponse<TwitterStatus> response = new TwitterResponse<TwitterStatus>();
            if (string.IsNullOrEmpty(text))
                return response;
            string userId = tokens.AccessToken.Split('-')[0];
            response.ResponseObject = new TwitterStatus { Text = text, User = new TwitterUser { Name = userId, ProfileImageLocation = "/profile_images/" + userId + ".png" } };
            lock (Posted)
                Posted.Add(response.ResponseObject);
            return response;
        }
    }

    public static class TwitterTimeline
    {
        public static TwitterResponse<TwitterStatusCollection> HomeTimeline(OAuthTokens tokens, TimelineOptions options)
        {
            TwitterStatusCollection page = new TwitterStatusCollection();
            // The tokens are ignored, so every status posted by anyone is paged here, newest
            // first, unlike Twitter's home timeline, which differs from user to user.
            lock (TwitterStatus.Posted)
                page.AddRange(Enumerable.Reverse(TwitterStatus.Posted).Skip((options.Page - 1) * options.Count).Take(options.Count));
            return new TwitterResponse<TwitterStatusCollection> { ResponseObject = page };
        }
    }
}
