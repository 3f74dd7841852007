using FensaTix.DomainObject.ViewModel;
using FensaTix.Database.CentralServerControl;
using FensaTix.IxviTo;
using Newtonsoft.Json;
using FensaTix.Utility;
using RestSharp;
using System.Data.SqlTypes;
using FensaTix.Repository;

namespace FensaTix.DomainObject.Component
{
    public partial class Component
    {
        
    }
}
