/*
 * Talks to a Thingsboard server over REST through APIController, building request bodies with
 * ThingsboardUtility's RequestBodyConstructor and reading JSON replies with Newtonsoft. Entity
 * searches post a query body through FindEntities and walk the result pages ten at a time until
 * the server reports no next page. The asset and rule chain methods that parse one object or
 * return the response give null on any status other than 200. Most methods returning strings pass
 * back raw content without checking the status. The class keeps no fields.
 */
using FensaTix.Utility;
using static FensaTix.Utility.ThingsboardUtility;
using Newtonsoft.Json;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using static FensaTix.Utility.ThingsboardUtility.RequestBodyConstructor;

namespace FensaTix.Repository
{
    public class ThingsboardRepository
    {
        #region Assets
        //Find
        public TbEntity FindAssetByAssetTypeAndAttributeValue(string assetType, string attributeKey, object attributeValue, RequestBodyConstructor.ValueType valueType)
        {
            // Builds one attribute key filter whose predicate is EQUAL to attributeValue read as
            // valueType, so only assets of assetType with that attribute value match; the first
            // match is returned, or null if none.
            object predicate = ConstructFilterPredicate(ValueOperation.EQUAL, attributeValue, valueType);
            var keyFilters = new List<Object> { ConstructKeyFilter(FilterKeyType.ATTRIBUTE, attributeKey, valueType, predicate) };
            // GetAssetEntities still reads every page of matches before the first one is taken.
            var tbEntity = GetAssetEntities(assetType, keyFilters).FirstOrDefault();
            return tbEntity;
        }

        // Get Entities
        public IEnumerable<TbEntity> GetAssetEntities(string assetType, List<Object> keyFilters = null)
        {
            // Requests page 0, 1, 2 and so on with ten entities each and appends them all; for 23
            // matching assets the pages hold 10, 10 and 3, and the loop stops after page 2 because
            // hasNext is false. A null keyFilters is passed on to ConstructFilterBody as it is.
            List<TbEntity> entities = new List<TbEntity>();
            //Iterate through pages
            for (int i = 0; ; i++)
            {
                var result = JsonConvert.DeserializeObject<TbPageData>(
                    FindEntities(ConstructFilterBody(ConstructAssetTypeEntityFilter(assetType), i, 10, keyFilters)));

                result.data.ForEach(entity => entities.Add(entity));

                if (!result.hasNext)
                    break;
            }

            return entities;
        }

        //Create
        public TbAsset CreateAsset(string assetType, string name)
        {
            // A non-200 status gives null rather than an exception, so callers must check the
            // result.
            var result = APIController.ExecutePostRequest(API.CreateAsset(), ConstructAssetBody(assetType, name)); // Create asset and store response
            if (result.StatusCode == HttpStatusCode.OK)
                return JsonConvert.DeserializeObject<TbAsset>(result.Content);                                                                                     // Return new asset with an Id
            else // Error message
                return null;
        }

        //Delete
        public TbAsset DeleteAsset(string assetId)
        {
            // The asset is addressed by the id in the delete path, and no body is sent.
            var result = APIController.ExecuteDeleteRequest(API.DeleteAsset(assetId), null);
            if (result.StatusCode == HttpStatusCode.OK)
                return JsonConvert.DeserializeObject<TbAsset>(result.Content);
            else // Error message
                return null;
        }
        #endregion

        #region Entity Assets
        //Update
        public TbAsset UpdateAssetName(string entityId, string assetType, string name)
        {
            // Posts to the same endpoint as CreateAsset; sending the existing asset's id with
            // entity type ASSET in the body is what sets this apart from CreateAsset, which sends
            // none.
            var result = APIController.ExecutePostRequest(API.CreateAsset(), ConstructAssetBody(assetType, name, new TbEntityId() { id = entityId, entityType = "ASSET" }));
            if (result.StatusCode == HttpStatusCode.OK)
                return JsonConvert.DeserializeObject<TbAsset>(result.Content);
            else // Error message
                return null;
        }
        #endregion

        #region Relationship
        /// <summary>
        ///  Get a list of relations by a root entity
        /// </summary>
        /// <param name="rootEntityId">Root Entity Id which it's related to other entities</param>
        /// <param name="relationType">Example: branch</param>
        /// <returns>A list of entity skeleton like id, entityType and Name</returns>
        public IEnumerable<TbEntity> GetRelatedAssetEntities(string rootEntityId, string[] assetTypes, string direction, string relationType, object keyFilters = null)
        {
            // Pages exactly like GetAssetEntities, but the filter searches from rootEntityId along
            // relations of relationType in the given direction, limited to assetTypes.
            List<TbEntity> entities = new List<TbEntity>();
            //Iterate through pages
            for (int i = 0; ; i++)
            {
                var result = JsonConvert.DeserializeObject<TbPageData>(
                    FindEntities(ConstructFilterBody(ConstructAssetSearchQueryEntityFilter(rootEntityId, assetTypes, direction, relationType), i, 10, keyFilters)));

                result.data.ForEach(entity => entities.Add(entity));

                if (!result.hasNext)
                    break;
            }

            return entities;
        }

        // Child
        public IEnumerable<TbEntityRelation> GetChildEntities(string rootEntityId, string entityType)
        {
            // Wraps the single type in an array, calls the string overload and parses its raw
            // content into relations.
            return JsonConvert.DeserializeObject<List<TbEntityRelation>>(GetChildEntities(rootEntityId, new[] { entityType }));
        }

        public string GetChildEntities(string rootEntityId, string[] entityTypes)
        {
            // Queries relations going FROM the root, which is treated as an ASSET, to entities of
            // entityTypes; the content is returned unparsed whatever the status.
            var result = APIController.ExecutePostRequest(API.FindRelatedEntities(), ConstructEntityRelationsQueryObject(rootEntityId, "ASSET", "FROM", 1, false, entityTypes));
            return result.Content;
        }

        // Parent
        public string GetParentEntities(string rootEntityId, string[] entityTypes)
        {
            // The same query as GetChildEntities but with direction TO, giving entities whose
            // relations point at the root.
            var result = APIController.ExecutePostRequest(API.FindRelatedEntities(), ConstructEntityRelationsQueryObject(rootEntityId, "ASSET", "TO", 1, false, entityTypes));
            return result.Content;
        }

        // Create
        public string SaveRelation(string fromId, string fromEntityType, string toId, string toEntityType, string relationType)
        {
            // Saves a relation of relationType from the first entity to the second and returns the
            // raw reply.
            var result = APIController.ExecutePostRequest(API.SaveRelation(), ConstructEntityRelationObject(fromId, fromEntityType, toId, toEntityType, relationType));
            return result.Content;
        }
        #endregion

        #region Attributes
        //Attribute
        //Get
        public IEnumerable<TbAttribute> GetAttributes(string entityType, string entityId)
        {
            // There is no status check: the reply content is parsed as an attribute list whatever
            // the status.
            return JsonConvert.DeserializeObject<List<TbAttribute>>(APIController.ExecuteGetRequest(API.GetAttributes(entityType, entityId)).Content);
        }

        public string GetAttributes(string entityType, string entityId, string[] keys)
        {
            // Only the listed keys are requested, and the reply comes back as a raw string.
            return APIController.ExecuteGetRequest(API.GetAttributes(entityType, entityId, keys)).Content;
        }


        //Set
        public void CreateOrUpdateAttributes(string entityType, string entityId, object jsonObject)
        {
            // The response is discarded, so a failed save is not reported to the caller.
            APIController.ExecutePostRequest(API.SaveAttributes(entityType, entityId), jsonObject);
        }
        #endregion

        #region Timeseries
        //Timeseries
        public string GetTimeseriesKeys(string entityType, string entityId)
        {
            return APIController.ExecuteGetRequest(API.GetTimeseriesKeys(entityType, entityId)).Content;
        }

        public string GetTimeseries(string entityType, string entityId)
        {
            return APIController.ExecuteGetRequest(API.GetTimeseries(entityType, entityId)).Content;
        }

        public string GetTimeseries(string entityType, string entityId, string key)
        {
            // A single key is wrapped in an array so that the same URL builder as the array
            // overload is used.
            return APIController.ExecuteGetRequest(API.GetTimeseries(entityType, entityId, new[] { key })).Content;
        }

        public string GetTimeseries(string entityType, string entityId, string[] keys)
        {
            return APIController.ExecuteGetRequest(API.GetTimeseries(entityType, entityId, keys)).Content;
        }
        #endregion

        #region RuleChains
        //Create
        public TbRuleChain CreateRuleChain(string name)
        {
            var result = APIController.ExecutePostRequest(API.CreateRuleChain(), ConstructRuleChainBody(null, name));
            if (result.StatusCode == HttpStatusCode.OK)
                return JsonConvert.DeserializeObject<TbRuleChain>(result.Content);
            else // Error message
                return null;
        }
        //Get
        public TbRuleChainMetadata GetRuleChainMetadata(string ruleChainId)
        {
            // The metadata URL is the create endpoint followed by the chain id and /metadata, so
            // it depends on that endpoint being the rule chain base path.
            var result = APIController.ExecuteGetRequest($"{API.CreateRuleChain()}/{ruleChainId}/metadata");
            if (result.StatusCode == HttpStatusCode.OK)
                return JsonConvert.DeserializeObject<TbRuleChainMetadata>(result.Content);
            else // Error message
                return null;
        }
        //Update
        public TbRuleChain UpdateRuleChain(object jsonObject)
        {
            // The caller's object is posted as the whole metadata body, unchanged.
            var result = APIController.ExecutePostRequest(API.UpdateRuleChainMetadata(), jsonObject);
            if (result.StatusCode == HttpStatusCode.OK)
                return JsonConvert.DeserializeObject<TbRuleChain>(result.Content);
            else // Error message
                return null;
        }

        //Delete
        public IRestResponse DeleteRuleChain(string ruleChainId)
        {
            // Returns the raw response only on 200; any failure reaches the caller as null.
            var result = APIController.ExecuteDeleteRequest(API.CreateRuleChain() + $"/{ruleChainId}", null);
            if (result.StatusCode == HttpStatusCode.OK)
                return result;
            else // Error message
                return null;
        }

        // Supplements
        public string GetRuleChainIdByName(string name)
        {
            // The page stays 0, and each reply with hasNext true makes the next request ask for
            // 200000 more per page. With 250000 matches, the first request at 200000 has a next
            // page, and the second at 400000 holds them all and ends the loop.
            var page = 0;
            var pagesize = 200000;
            string result = "";

            // Any status other than 200 leaves the loop with no result.
            while (true)
            {
                var url = API.GetAllRuleChains() + "?pageSize=" + pagesize + "&page=" + page + "&textSearch=" + name;
                var restResult = APIController.ExecuteGetRequest(url);
                if (restResult.StatusCode == HttpStatusCode.OK)
                {
                    if (JsonConvert.DeserializeObject<TbPageData>(restResult.Content).hasNext == true)
                    {
                        pagesize = pagesize + 200000;
                    }
                    else
                    {
                        // Only the final reply, holding every match on one page, is kept for the
                        // lookup below.
                        result = restResult.Content;

                        break;
                    }
                }
                else
                {
                    break;
                }
            }

            if (result != "")
            {
                // The text search also gives chains whose names merely contain the name, so the
                // first of exactly that name is taken; with none, indexing the empty list throws.
                return JsonConvert.DeserializeObject<TbPageResult>(result).data.FindAll(d => d.name == name)[0].id.id;
            }
            else
            {
                return null;
            }

        }

        #endregion

        private string FindEntities(object body)
        {
            // Posts the query body to the entity query endpoint and returns the raw content, which
            // both paging methods parse as TbPageData.
            return APIController.ExecutePostRequest(API.FindEntities(), body).Content;
        }
    }
}
