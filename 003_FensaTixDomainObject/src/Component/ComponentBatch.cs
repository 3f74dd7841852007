/*
 * Creates and queries component batches identified by a name. Create checks the name's format,
 * rejects a name that is already stored, then inserts a new batch record. GetAll maps every stored
 * batch to view models sorted by batch id. GetLinkedComponentSerialList finds the named batch and
 * returns the serials of component lists stored under its Id. Create and the serial lookup read
 * the name given to the second constructor, and only that constructor sets the list repository the
 * serial lookup uses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlTypes;
using FensaTix.DomainObject.ViewModel;
using FensaTix.Database.CentralServerControl;
using FensaTix.Repository;
using Newtonsoft.Json;
using FensaTix.Utility;
using FensaTix.IxviTo;

namespace FensaTix.DomainObject.Component
{
    public class ComponentBatch
    {
        private string _componentBatchName;
        private readonly ComponentBatchRepository _componentBatchRepository;
        private readonly ComponentListRepository _componentListRepository;

        #region Constructors
        public ComponentBatch()
        {
            _componentBatchRepository = new ComponentBatchRepository();
        }

        public ComponentBatch(string componentBatchName)
        {
            _componentBatchName = componentBatchName;
            _componentBatchRepository = new ComponentBatchRepository();
            _componentListRepository = new ComponentListRepository();
        }
        #endregion

        #region Private Methods
        private void CheckIfExist()
        {
            // Any stored batch with the same name counts as a duplicate, and the exception carries
            // the offending name.
            FensaTix.Database.CentralServerControl.ComponentBatch componentBatch = _componentBatchRepository.GetOne(_componentBatchName);
            if (componentBatch != null)
                throw new InvalidComponentBatchException(_componentBatchName);
        }

        private void ValidateFormat()
        {
            if (string.IsNullOrEmpty(_componentBatchName))
                throw new InvalidComponentBatchException();
            // A valid name is "PO" followed by five digits: "PO12345" passes, while "PO1234" fails
            // the length check and "XPO1234" fails because IndexOf returns 1.
            int startWith = _componentBatchName.IndexOf("PO");
            bool isRestNumericCharacter = _componentBatchName.Substring(startWith + 2).All(char.IsDigit);
            if (startWith == 0 && isRestNumericCharacter && _componentBatchName.Length == 7)
                return;
            throw new InvalidComponentBatchException();
        }

        private void SaveComponentBatch()
        {
            FensaTix.Database.CentralServerControl.ComponentBatch componentBatch = new FensaTix.Database.CentralServerControl.ComponentBatch();
            componentBatch.BatchId = _componentBatchName;
            _componentBatchRepository.Insert(componentBatch);
        }
        #endregion

        #region Public Methods
        public void Create() 
        {
            // Validation runs first, so malformed names are rejected before the repository is
            // queried or written.
            ValidateFormat();
            CheckIfExist();
            SaveComponentBatch();
        }

        public List<ComponentBatchVM> GetAll()
        {
            List<FensaTix.Database.CentralServerControl.ComponentBatch> componentBatchList = _componentBatchRepository.GetMany();
            List<ComponentBatchVM> componentBatchVMs = componentBatchList.Select(s => new ComponentBatchVM
            {
                Id = s.Id.ToString(),
                BatchId = s.BatchId
            }).OrderBy(o=>o.BatchId).ToList();
            return componentBatchVMs;
        }

        public List<string> GetLinkedComponentSerialList()
        {
            FensaTix.Database.CentralServerControl.ComponentBatch componentBatch = _componentBatchRepository.GetOne(_componentBatchName);
            // This relies on the batch existing, because the looked-up record's Id is read without
            // a null check.
            IEnumerable<FensaTix.Database.CentralServerControl.ComponentList> componentLists = _componentListRepository.GetManyByBatchId(componentBatch.Id.ToString());
            return componentLists.Select(s => s.ComponentSerial).ToList();
        }

        #endregion
    }
}
