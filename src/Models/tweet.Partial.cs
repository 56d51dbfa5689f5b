/*
 * Entity class mapping one stored tweet row: an integer key plus text, user name and picture
 * location columns. Each setter brackets its assignment with ReportPropertyChanging and
 * ReportPropertyChanged so the owning context's change tracker sees the new value, and the three
 * string columns reject null. Createtweet fills all four properties in one call through those same
 * setters.
 */
namespace Simple_Twitter_Client.Models
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;

    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="stored_tweets_dbModel", Name="tweet")]
    [DataContractAttribute(IsReference=true)]
    public partial class tweet : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new tweet object.
        /// </summary>
        /// <param name="tweet_id">Initial value of the tweet_id property.</param>
        /// <param name="tweet_text">Initial value of the tweet_text property.</param>
        /// <param name="tweet_user_name">Initial value of the tweet_user_name property.</param>
        /// <param name="tweet_user_pic">Initial value of the tweet_user_pic property.</param>
        public static tweet Createtweet(global::System.Int32 tweet_id, global::System.String tweet_text, global::System.String tweet_user_name, global::System.String tweet_user_pic)
        {
            // Goes through the property setters, so a null string argument fails here just as a
            // direct assignment would.
            tweet tweet = new tweet();
            tweet.tweet_id = tweet_id;
            tweet.tweet_text = tweet_text;
            tweet.tweet_user_name = tweet_user_name;
            tweet.tweet_user_pic = tweet_user_pic;
            return tweet;
        }
        #endregion
        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 tweet_id
        {
            get
            {
                return _tweet_id;
            }
            set
            {
                // Only the key setter skips notification when the value is unchanged; the string
                // setters below report a change even when given the same value.
                if (_tweet_id != value)
                {
                    // Changing is reported before the field is written and Changed after, so the
                    // tracker can capture the old value first.
                    ReportPropertyChanging("tweet_id");
                    _tweet_id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("tweet_id");
                }
            }
        }
        private global::System.Int32 _tweet_id;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String tweet_text
        {
            get
            {
                return _tweet_text;
            }
            set
            {
                ReportPropertyChanging("tweet_text");
                // Passing false marks the column non-nullable, so assigning null throws instead of
                // storing it; a Store request without a text value fails at this point.
                _tweet_text = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("tweet_text");
            }
        }
        private global::System.String _tweet_text;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String tweet_user_name
        {
            get
            {
                return _tweet_user_name;
            }
            set
            {
                ReportPropertyChanging("tweet_user_name");
                // Same null rule as tweet_text; through Store the value is the timeline user's
                // display name.
                _tweet_user_name = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("tweet_user_name");
            }
        }
        private global::System.String _tweet_user_name;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String tweet_user_pic
        {
            get
            {
                return _tweet_user_pic;
            }
            set
            {
                ReportPropertyChanging("tweet_user_pic");
                // Same null rule; through Store the value is the profile image location, kept as a
                // plain string.
                _tweet_user_pic = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("tweet_user_pic");
            }
        }
        private global::System.String _tweet_user_pic;

        #endregion

    
    }
}
