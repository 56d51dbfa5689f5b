/*
 * Entity Framework object context for the stored tweets database, exposing its one entity set of
 * tweet rows and a helper that queues a new row for insertion.
 */
namespace Simple_Twitter_Client.Models
{
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Core.EntityClient;
    
    public partial class stored_tweets_dbEntities : ObjectContext
    {
        #region Constructors
    
        /// <summary>
        /// Reads the connection string named stored_tweets_dbEntities from configuration; every
        /// constructor uses the same container name and turns on lazy loading.
        /// </summary>
        public stored_tweets_dbEntities()
            : base("name=stored_tweets_dbEntities", "stored_tweets_dbEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }

        public stored_tweets_dbEntities(string connectionString)
            : base(connectionString, "stored_tweets_dbEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }

        public stored_tweets_dbEntities(EntityConnection connection)
            : base(connection, "stored_tweets_dbEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }

        #endregion

        #region ObjectSet Properties

        public ObjectSet<tweet> tweets
        {
            get
            {
                // The set is created on first access and then cached for the life of this context.
                if ((_tweets == null))
                {
                    _tweets = base.CreateObjectSet<tweet>("tweets");
                }
                return _tweets;
            }
        }
        private ObjectSet<tweet> _tweets;

        #endregion

        #region AddTo Methods
    
        /// <summary>
        /// Deprecated Method for adding a new object to the tweets EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTotweets(tweet tweet)
        {
            // The object is only tracked as added here; no row is written until SaveChanges runs.
            base.AddObject("tweets", tweet);
        }

        #endregion

    }
}
