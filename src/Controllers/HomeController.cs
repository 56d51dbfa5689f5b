/*
 * Serves a small timeline web client: Index reads the signed-in account's home timeline and tweet
 * posts a status update, both using the token set that OAuth builds fresh on each call. Store
 * saves one tweet's name, text and picture location as a database row, and StoredTweets reads
 * every saved row back. Each action hands its data to the view as numbered ViewData entries, and
 * Store and tweet redirect to the index page afterward.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using Twitterizer;
using Simple_Twitter_Client.Models;

namespace Simple_Twitter_Client.Controllers
{
    [HandleError]
    public class HomeController : Controller
    {
        //
        // GET: /Home/

        public ActionResult Index()
        {
            OAuthTokens tokens = OAuth();

            // Asks for the first page of at most 20 statuses; on failure the error message goes to
            // the view and ResponseObject may be null, so the loop falls back to an empty
            // collection and writes no numbered entries.
            TwitterResponse<TwitterStatusCollection> response = TwitterTimeline.HomeTimeline(tokens, new TimelineOptions() { Page = 1, Count = 20 });
            ViewData["error"] = response.ErrorMessage;

            int count = 0;
            foreach (TwitterStatus status in response.ResponseObject ?? new TwitterStatusCollection())
            {
                // Swaps each occurrence of one fixed character for another in the status text;
                // keys run text0, name0, pic0 upward, and unlike StoredTweets no count entry is
                // written.
                ViewData["text" + count] = status.Text.Replace('\u0023', '\u003D');
                ViewData["name" + count] = status.User.Name;
                ViewData["pic" + count] = status.User.ProfileImageLocation;
                count++;
            }
            return View();
        }

        public RedirectResult Store(string name, string text, string pic)
        {
            // SaveChanges must run before the context is disposed at the end of this block;
            // tweet_id is left at its default of 0.
            using (stored_tweets_dbEntities db = new stored_tweets_dbEntities())
            {
                tweet t = new tweet();
                t.tweet_text = text;
                t.tweet_user_name = name;
                t.tweet_user_pic = pic;
                db.AddTotweets(t);
                db.SaveChanges();
            }

            return Redirect("/Home/index");
        }

        public ActionResult StoredTweets()
        {
            using (stored_tweets_dbEntities db = new stored_tweets_dbEntities())
            {
                List<tweet> tweets = db.tweets.ToList();
                int count = tweets.Count;
                for (int i = 0; i < count; i++)
                {
                    ViewData["user_name" + i] = tweets[i].tweet_user_name;
                    ViewData["user_pic" + i] = tweets[i].tweet_user_pic;
                    ViewData["text" + i] = tweets[i].tweet_text;     
                }
                // The view relies on this count to know how many numbered user_name, user_pic and
                // text entries exist; with no rows it is 0.
                ViewData["count"] = count;
            }

            return View();
        }

        public static OAuthTokens OAuth()
        {
            OAuthTokens tokens = new OAuthTokens();
            tokens.AccessToken = "XXXXXXXX-XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX";
            tokens.AccessTokenSecret = "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX";
            tokens.ConsumerKey = "XXXXXXXXXXXXXXXXXXXXXX";
            tokens.ConsumerSecret = "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX";
            return tokens;
        }

        [HttpPost, ValidateAntiForgeryToken]
        public ActionResult tweet(string status)
        {
            OAuthTokens tokens = OAuth();
            TwitterStatus.Update(tokens, status);
            return Redirect("/Home/index");            
        }
    }
}
