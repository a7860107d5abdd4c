/*
 * Two-way mapping contract that converts between TFrom and TTo in either direction.
 */
namespace Quadetro.Phone.ServiceLayers.Mappers
{
    public interface IMapper<TFrom, TTo>
    {
        TTo Map(TFrom from);
        TFrom Map(TTo from);
    }
}
