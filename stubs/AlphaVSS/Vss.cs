// Stand-in for the AlphaVSS library and the Windows shadow copy service, neither of which exists on these machines.
// It copies no volume: it keeps only the snapshot records, so that they outlive the process as with the real service,
// one line a snapshot (id;volume;exposed name) in a text file in the temp folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Alphaleonis.Win32.Vss
{
    public enum VssSnapshotContext { All, AppRollback }

    public enum VssBackupType { Full }

    public enum VssVolumeSnapshotAttributes { ExposedLocally }

    public class VssSnapshotProperties
    {
        public Guid SnapshotId { get; set; }
        public string OriginalVolumeName { get; set; }
        public string ExposedName { get; set; }
    }

    public interface IVssBackupComponents : IDisposable
    {
        void InitializeForBackup(string bcd);
        void SetContext(VssSnapshotContext context);
        void SetBackupState(bool selectComponents, bool backupBootableSystemState, VssBackupType backupType, bool partialFileSupport);
        Guid StartSnapshotSet();
        Guid AddToSnapshotSet(string volumeName, Guid providerId);
        void PrepareForBackup();
        void DoSnapshotSet();
        string ExposeSnapshot(Guid snapshotId, string pathFromRoot, VssVolumeSnapshotAttributes attributes, string expose);
        void UnexposeSnapshot(Guid snapshotId);
        void DeleteSnapshot(Guid snapshotId, bool forceDelete);
        IEnumerable<VssSnapshotProperties> QuerySnapshots();
    }

    public class VssFactoryProvider
    {
        public static VssFactoryProvider Default { get; } = new VssFactoryProvider();

        public VssFactory GetVssFactory()
        {
            return new VssFactory();
        }
    }

    public class VssFactory
    {
        public IVssBackupComponents CreateVssBackupComponents()
        {
            return new VssBackupComponents();
        }
    }

    public class VssBackupComponents : IVssBackupComponents
    {
        private static readonly string Datei = Path.Combine(Path.GetTempPath(), "AlphaVSS-Schattenkopien.txt");
        private readonly List<VssSnapshotProperties> snapshotSet = new List<VssSnapshotProperties>();

        /// <summary>
        /// Empty here, like SetContext, SetBackupState and PrepareForBackup; AlphaVSS sends each of
        /// these to the shadow copy service, which can fail.
        /// </summary>
        public void InitializeForBackup(string bcd) { }

        public void SetContext(VssSnapshotContext context) { }

        public void SetBackupState(bool selectComponents, bool backupBootableSystemState, VssBackupType backupType, bool partialFileSupport) { }

        public Guid StartSnapshotSet()
        {
            snapshotSet.Clear();
            return Guid.NewGuid();
        }

        /// <summary>
        /// providerId is ignored here; AlphaVSS passes it on to choose the snapshot provider.
        /// </summary>
        public Guid AddToSnapshotSet(string volumeName, Guid providerId)
        {
            var snap = new VssSnapshotProperties { SnapshotId = Guid.NewGuid(), OriginalVolumeName = volumeName, ExposedName = "" };
            snapshotSet.Add(snap);
            return snap.SnapshotId;
        }

        public void PrepareForBackup() { }

        public void DoSnapshotSet()
        {
            Schreiben(Lesen().Concat(snapshotSet));
            snapshotSet.Clear();
        }

        /// <summary>
        /// pathFromRoot and attributes are ignored here; in AlphaVSS they pick the folder to expose
        /// and how it is exposed.
        /// </summary>
        public string ExposeSnapshot(Guid snapshotId, string pathFromRoot, VssVolumeSnapshotAttributes attributes, string expose)
        {
            string name = expose.EndsWith(":") ? expose + @"\" : expose;
            var snaps = Lesen();
            if (snaps.Any(s => s.ExposedName == name))
            {
                throw new InvalidOperationException(name + " is already in use");
            }
            snaps.Single(s => s.SnapshotId == snapshotId).ExposedName = name;
            Schreiben(snaps);
            return name;
        }

        public void UnexposeSnapshot(Guid snapshotId)
        {
            var snaps = Lesen();
            snaps.Single(s => s.SnapshotId == snapshotId).ExposedName = "";
            Schreiben(snaps);
        }

        public void DeleteSnapshot(Guid snapshotId, bool forceDelete)
        {
            Schreiben(Lesen().Where(s => s.SnapshotId != snapshotId));
        }

        public IEnumerable<VssSnapshotProperties> QuerySnapshots()
        {
            return Lesen();
        }

        /// <summary>
        /// Releases nothing here; in AlphaVSS it releases the underlying backup components.
        /// </summary>
        public void Dispose() { }

        private static List<VssSnapshotProperties> Lesen()
        {
            if (!File.Exists(Datei))
            {
                return new List<VssSnapshotProperties>();
            }
            return File.ReadAllLines(Datei).Select(z => z.Split(';'))
                .Select(t => new VssSnapshotProperties { SnapshotId = Guid.Parse(t[0]), OriginalVolumeName = t[1], ExposedName = t[2] }).ToList();
        }

        private static void Schreiben(IEnumerable<VssSnapshotProperties> snaps)
        {
            File.WriteAllLines(Datei, snaps.Select(s => s.SnapshotId + ";" + s.OriginalVolumeName + ";" + s.ExposedName).ToList());
        }
    }
}
