/*
 * Builds a standalone AutoMapper Mapper for one TSource-to-TDestination map, also registering the
 * reverse map unless reverseMap is false.
 */
using AutoMapper;

namespace FensaTix.Utility
{
    public static class AutoMapperUtility
    {
        public static Mapper CreateMapper<TSource, TDestination>(bool reverseMap = true)
        {
            var config = new MapperConfiguration(cfg =>
            {
                var mapping = cfg.CreateMap<TSource, TDestination>();
                if (reverseMap) mapping.ReverseMap();
            });

            return new Mapper(config);
        }
    }
}
