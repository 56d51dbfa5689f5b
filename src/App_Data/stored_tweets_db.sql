CREATE TABLE IF NOT EXISTS tweets (
    tweet_id INTEGER PRIMARY KEY,
    tweet_text TEXT NOT NULL,
    tweet_user_name TEXT NOT NULL,
    tweet_user_pic TEXT NOT NULL
);
