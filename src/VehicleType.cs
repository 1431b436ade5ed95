/// <summary>The kind of a player vehicle: UserVehicles keeps dinosaurs and trucks in lists of their own.</summary>
public enum VehicleType
{
    All,
    Dinosaur,
    Truck
}
