/*
 * Keeps the app's cached menus, summaries, details, photos, bus trips and delivery places in one
 * SQLite file through a single synchronous sqlite-net connection. The constructor opens the file
 * and creates every table, so each query method works as soon as the object exists. All writes go
 * through one Save helper that chooses update or insert by key. Reads filter the mapped tables
 * with LINQ expressions that sqlite-net runs as SQL.
 */
using System.Collections.Generic;
using System.Linq;
using EvnoTro.Models;
using SQLite;

namespace EvnoTro
{
    /// <summary>
    /// The phone's local cache behind App.Database (sqlite-net, synchronous).
    /// </summary>
    public class AppDatabase
    {
        /// <summary>
        /// The one connection shared by every method; calls run on the caller's thread and block
        /// until SQLite finishes.
        /// </summary>
        readonly SQLiteConnection database;

        public AppDatabase(string dbPath)
        {
            database = new SQLiteConnection(dbPath);
            // CreateTable creates a missing table and adds newly mapped columns to an existing
            // one, so reopening the same file keeps earlier rows.
            database.CreateTable<ListItems>();
            database.CreateTable<SummaryItems>();
            database.CreateTable<DetailItems>();
            database.CreateTable<AppImage>();
            database.CreateTable<BusTrip>();
            database.CreateTable<HLGDeliveryPlaceList>();
        }

        /// <summary>
        /// A tableID of 0 marks a row that was never stored, so it is inserted; any other value
        /// updates the row with that key. Returns sqlite-net's row count, e.g. 1 for one row
        /// written, or 0 when an update finds no row with that key.
        /// </summary>
        int Save<T>(T item) where T : Generic => item.tableID != 0 ? database.Update(item) : database.Insert(item);

        /// <summary>
        /// A driver can have several picture rows; descending tableID order returns the one with
        /// the highest key, or null when the driver has none.
        /// </summary>
        public AppImage GetUserProfilePicture(string driverId) => database.Table<AppImage>().Where(i => i.id == driverId).OrderByDescending(i => i.tableID).FirstOrDefault();
        /// <summary>
        /// Removes every picture row under this id, whatever its type, and returns how many went.
        /// </summary>
        public int DeleteUserImage(string driverId) => database.Table<AppImage>().Delete(i => i.id == driverId);
        public int SaveRecordImageAsync(AppImage image) => Save(image);
        public List<AppImage> GetRecordImagesAsync(string id, bool uploaded) => database.Table<AppImage>().Where(i => i.id == id && i.Uploaded == uploaded).ToList();
        /// <summary>
        /// With false this lists the photos still waiting to upload across all records, which is
        /// the set BackgroundTask.UploadImages walks.
        /// </summary>
        public List<AppImage> GetPendingRecordImages(bool uploaded) => database.Table<AppImage>().Where(i => i.Uploaded == uploaded).ToList();
        /// <summary>
        /// Filters by id and type only; the Uploaded flag is not checked, so sent and unsent photos
        /// both come back.
        /// </summary>
        public List<AppImage> GetUplodedRecordImagesAsync(string id, string type) => database.Table<AppImage>().Where(i => i.id == id && i.type == type).ToList();

        public List<ListItems> GetMainMenu(string category) => database.Table<ListItems>().Where(i => i.Category == category).ToList();
        public ListItems GetJobRecordAsync(string id) => database.Table<ListItems>().Where(i => i.Id == id).FirstOrDefault();
        public int SaveItemAsync(ListItems item) => Save(item);
        public int deleteRecords(string category) => database.Table<ListItems>().Delete(i => i.Category == category);

        public List<SummaryItems> GetSummarysAsync(string id, string type) => database.Table<SummaryItems>().Where(i => i.Id == id && i.Type == type).ToList();
        public int SaveSummarysAsync(SummaryItems item) => Save(item);
        /// <summary>
        /// Deletes the summaries of this type under every id, not only one record's.
        /// </summary>
        public int deleteRecordSummary(string type) => database.Table<SummaryItems>().Delete(i => i.Type == type);

        public List<DetailItems> GetDetailsAsync(string id) => database.Table<DetailItems>().Where(i => i.Id == id).ToList();
        public int SaveDetailsAsync(DetailItems item) => Save(item);
        /// <summary>
        /// Empties the whole DetailItems table rather than one record's details.
        /// </summary>
        public int deleteRecordDetails() => database.DeleteAll<DetailItems>();

        public int SaveHLGDeliveryPlaceListAsync(HLGDeliveryPlaceList item) => Save(item);
        public int deleteHLGDeliveryPlaceList() => database.DeleteAll<HLGDeliveryPlaceList>();

        /// <summary>
        /// Only the row with the highest tableID counts as the current trip; older trip rows stay
        /// in the table.
        /// </summary>
        public BusTrip GetBusTrip() => database.Table<BusTrip>().OrderByDescending(i => i.tableID).FirstOrDefault();
        public int SaveBusTrip(BusTrip trip) => Save(trip);
    }
}
