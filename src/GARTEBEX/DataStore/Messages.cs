/*
 * Defines enums for document value types and search modes, plus Japanese message constants for
 * database, project, collection, point-input and entity errors.
 */
using LiteDB;
using System;
using System.Timers;
using Timer = System.Timers.Timer;

namespace GARTEBEX.DataStore
{
    /// <summary>
    /// Lists five concrete value kinds plus Unknown.
    /// </summary>
    public enum DocumentType
    {
        Int32, Int64, Double, String, Boolean, Unknown
    }

    /// <summary>
    /// How a search pattern is matched; InvalidFindPattern and InvalidRegexPattern below describe a
    /// null pattern and a malformed regular expression.
    /// </summary>
    public enum FindMode
    {
        Equals,
        Contains,
        Regex
    }

    /// <summary>
    /// User-facing message texts.
    /// </summary>
    public static class Messages
    {
        public const string NullRootDirectory = "ルートディレクトリに'NULL'または'空'は指定できません";
        public const string AlreadyInitializedDatabase = "データベースは既に初期化されています。";
        public const string NotInitializedDatabase = "データベースが初期化されていません。";
        public const string NotOpenedProject = "プロジェクトが開かれていません。";
        public const string DifferentProjectOpened = "異なるプロジェクトが開かれています。";
        public const string CanNotDeleteProject = "現在開かれているプロジェクトは削除できません。";
        public const string AlreadyDeletedProject = "指定されたプロジェクトは既に削除されています。";
        public const string InvalidFindPattern = "検索パターンに'NULL'は指定できません。";
        public const string InvalidRegexPattern = "正規表現に不備がみられます。";
        public const string MigrationError = "マイグレーションエラー（現在のスキーマバージョンより新しい）";
        public const string NullOrEmptyProjectName = "プロジェクト名に'空'は指定できません。";

        /// <summary>
        /// Collection texts cover a null entry, an item that does not exist, and an item not
        /// managed by the collection.
        /// </summary>
        public const string CollectionIsNullOrContainsNull
            = "コレクション内に'NULL'が含まれています。";
        public const string CollectionContainsNotExistItem
            = "コレクション内に存在しない項目が含まれています。";
        public const string CollectionContainsNotManagedItem
            = "コレクション内に管理外の項目が含まれています。";

        /// <summary>
        /// The number-mode text requires a number of 1 or more; the name-mode text requires a
        /// non-null, non-empty name.
        /// </summary>
        public const string InvalidOperationInNumberInputMode
            = "現在の入力モードは'番号'です。ポイントの作成には1以上の番号を指定する必要があります。";
        public const string InvalidOperationInNameInputMode
            = "現在の入力モードは'名称'です。ポイントの作成には'NULL'および'空'でない名称を指定する必要があります。";
        
         /// <summary>
         /// The text states that numbers of zero or less are not allowed.
         /// </summary>
         public const string PointNumberLessThanZero
            = "番号には0以下の番号を指定できません。";
        public const string AlreadyDeletedEntity
            = "対象のエンティティは既に削除されています。";
        public const string AlreadyInsertedThisEntity
            = "対象のエンティティはすでに登録されています。";

        /// <summary>
        /// Format string: {0} is the field name and {1} the entity name, so callers must pass both
        /// to string.Format.
        /// </summary>
        public const string FieldNotExist
            = "フィールド'{0}'はエンティティ'{1}'には含まれていません。";
        public const string TargetFileNotFound 
            = "対象のファイルが存在しません。";
        public const string NotCreatedStation =
            "器械点が作成されていません。";
        public const string NotCreatedBacksight =
            "後視点が作成されていません。";
        public const string NotContainsItem =
            "コレクション内に存在しません。";
        public const string AlreadyContainsItem =
            "既にコレクション内に含まれています。";
        public const string CanNotDeleteCenterPoint =
            "中心点は削除できません。";
    }
}
