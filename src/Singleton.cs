/// <summary>
/// Makes one T on first use and hands out that same one after.
/// </summary>
public class Singleton<T> where T : new() {

	private static T instance;

	public static T Instance {
		get {
			if(instance == null){
				instance = new T();
			}
			return instance;
		}
	}
}
