// Stand-in for System.Data.OleDb with the Jet provider, which Mono does not implement and which this
// machine does not have. It holds only the members that the register calls. The file named by
// "Data Source" is opened as a SQLite database through Mono.Data.Sqlite, relative to the working
// folder as Jet does; a stored procedure is the saved query of that name, kept in the same database's
// SavedQueries table as Access keeps its queries, run with its ? parameters bound in the order in which
// they were added, since Jet binds by position and ignores the names. VarChar values go over as text.
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
   public enum OleDbType
   {
      VarChar
   }

   public class OleDbConnection : IDisposable
   {
      internal SqliteConnection sqliteConnection;

      public OleDbConnection(string theConnectionString)
      {
         DbConnectionStringBuilder theBuilder = new DbConnectionStringBuilder();
         theBuilder.ConnectionString = theConnectionString;
         sqliteConnection = new SqliteConnection("Data Source=" + theBuilder["Data Source"] + ";FailIfMissing=True");
      }

      public void Open()
      {
         sqliteConnection.Open();
      }

      public void Close()
      {
         sqliteConnection.Close();
      }

      public void Dispose()
      {
         sqliteConnection.Dispose();
      }
   }

   public class OleDbParameter
   {
      public object Value;
   }

   public class OleDbParameterCollection
   {
      internal List<OleDbParameter> parameterList = new List<OleDbParameter>();

      public OleDbParameter Add(string theName, OleDbType theType, int theSize)
      {
         OleDbParameter theParameter = new OleDbParameter();
         parameterList.Add(theParameter);
         return theParameter;
      }
   }

   public class OleDbCommand
   {
      public CommandType CommandType = CommandType.Text;
      public OleDbParameterCollection Parameters = new OleDbParameterCollection();
      private string commandText;
      private OleDbConnection connection;

      public OleDbCommand(string theCommandText, OleDbConnection theConnection)
      {
         commandText = theCommandText;
         connection = theConnection;
      }

      private SqliteCommand prepareCommand()
      {
         string theSql = commandText;
         if (CommandType == CommandType.StoredProcedure)
         {
            SqliteCommand theLookup = new SqliteCommand("SELECT Body FROM SavedQueries WHERE Name = ?", connection.sqliteConnection);
            theLookup.Parameters.Add(new SqliteParameter(DbType.String, (object)commandText));
            theSql = (string)theLookup.ExecuteScalar();
            if (theSql == null)
            {
               throw new InvalidOperationException("No saved query named " + commandText);
            }
         }
         SqliteCommand theCommand = new SqliteCommand(theSql, connection.sqliteConnection);
         foreach (OleDbParameter theParameter in Parameters.parameterList)
         {
            theCommand.Parameters.Add(new SqliteParameter(DbType.String, (object)Convert.ToString(theParameter.Value, CultureInfo.InvariantCulture)));
         }
         return theCommand;
      }

      public int ExecuteNonQuery()
      {
         return prepareCommand().ExecuteNonQuery();
      }

      public OleDbDataReader ExecuteReader()
      {
         return new OleDbDataReader(prepareCommand().ExecuteReader());
      }

      public OleDbDataReader ExecuteReader(CommandBehavior theBehavior)
      {
         return new OleDbDataReader(prepareCommand().ExecuteReader(theBehavior));
      }
   }

   public class OleDbDataReader
   {
      private SqliteDataReader reader;

      internal OleDbDataReader(SqliteDataReader theReader)
      {
         reader = theReader;
      }

      public object this[int theIndex]
      {
         get
         {
            return reader[theIndex];
         }
      }

      public bool Read()
      {
         return reader.Read();
      }

      public void Close()
      {
         reader.Close();
      }
   }
}
