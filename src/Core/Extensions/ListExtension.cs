/*
 * Runs an action on each element of a list or sequence after throwing ArgumentNullException for a
 * null collection or action. The IEnumerable overloads use an indexed loop when the source is an
 * IList and foreach otherwise. ForEachSafe compares Count against its starting value before each
 * element, and either throws or stops early when the size changes. ForEachWithCount returns how
 * many elements the action was run on.
 */
namespace ObreNo.Core.Extensions;

/// <summary>
/// 集合对象扩展方法
/// </summary>
public static class ListExtension
{
    /// <summary>
    /// 高性能迭代集合中的每个元素
    /// </summary>
    /// <typeparam name="T">集合元素类型</typeparam>
    /// <param name="list">要迭代的集合</param>
    /// <param name="action">对每个元素执行的动作</param>
    /// <exception cref="ArgumentNullException">集合或动作为null时抛出异常</exception>
    public static void ForEach<T>(this IList<T> list, Action<T> action)
    {
        if (list == null)
            throw new ArgumentNullException(nameof(list));
        if (action == null)
            throw new ArgumentNullException(nameof(action));

        // 缓存Count属性值以避免多次访问
        int count = list.Count;

        // Count is read once, so items the action adds are not visited. If the action removes
        // items, indexing past the new end fails for a List<T>.
        for (int i = 0; i < count; i++)
        {
            action(list[i]);
        }
    }

    /// <summary>
    /// 高性能迭代任何可枚举对象中的每个元素
    /// </summary>
    /// <typeparam name="T">集合元素类型</typeparam>
    /// <param name="source">要迭代的集合</param>
    /// <param name="action">对每个元素执行的动作</param>
    /// <exception cref="ArgumentNullException">集合或动作为null时抛出异常</exception>
    public static void ForEach<T>(this IEnumerable<T> source, Action<T> action)
    {
        if (source == null)
            throw new ArgumentNullException(nameof(source));
        if (action == null)
            throw new ArgumentNullException(nameof(action));

        // 如果是列表类型，使用索引访问方式优化性能
        if (source is IList<T> list)
        {
            // The indexed path uses no enumerator, so a List<T> changed by the action is not
            // caught the way foreach would catch it.
            int count = list.Count;
            for (int i = 0; i < count; i++)
            {
                action(list[i]);
            }
            return;
        }

        // 对于一般IEnumerable<T>，使用foreach
        foreach (var item in source)
        {
            // A lazy sequence is enumerated exactly once here, so any side effects of producing
            // its items happen during this loop.
            action(item);
        }
    }

    /// <summary>
    /// 安全的高性能迭代，在迭代过程中如果集合被修改则停止
    /// </summary>
    /// <typeparam name="T">集合元素类型</typeparam>
    /// <param name="list">要迭代的集合</param>
    /// <param name="action">对每个元素执行的动作</param>
    /// <param name="throwOnModification">集合修改时是否抛出异常</param>
    /// <exception cref="ArgumentNullException">集合或动作为null时抛出异常</exception>
    public static int ForEachSafe<T>(this IList<T> list, Action<T> action, bool throwOnModification = true)
    {
        if (list == null)
            throw new ArgumentNullException(nameof(list));
        if (action == null)
            throw new ArgumentNullException(nameof(action));

        int processedCount = 0;

        int count = list.Count;
        for (int i = 0; i < count; i++)
        {
            // 检查集合是否已被修改
            if (list.Count != count)
            {
                // Only changes in size are detected, and replacing an element in place goes
                // unnoticed. Example: with 3 items, if the action on item 0 removes one, then at i
                // = 1 Count is 2, not 3, so this throws, or returns 1 when throwOnModification is
                // false.
                if (throwOnModification)
                    throw new InvalidOperationException("Collection was modified during ForEachSafe iteration.");
                else
                    return processedCount;
            }

            // A size change made by the action on the last element is not seen, because the loop
            // ends before the next check.
            action(list[i]);
            processedCount++;
        }

        // With no size change this equals the starting count.
        return processedCount;
    }

    /// <summary>
    /// 高性能迭代并返回处理计数
    /// </summary>
    /// <typeparam name="T">集合元素类型</typeparam>
    /// <param name="source">要迭代的集合</param>
    /// <param name="action">对每个元素执行的动作</param>
    /// <returns>处理的元素数量</returns>
    public static int ForEachWithCount<T>(this IEnumerable<T> source, Action<T> action)
    {
        if (source == null)
            throw new ArgumentNullException(nameof(source));
        if (action == null)
            throw new ArgumentNullException(nameof(action));

        int count = 0;

        // If the action throws, the exception propagates and no partial count is returned.
        if (source is IList<T> list)
        {
            int listCount = list.Count;
            for (int i = 0; i < listCount; i++)
            {
                action(list[i]);
                count++;
            }
            return count;
        }

        foreach (var item in source)
        {
            action(item);
            count++;
        }

        return count;
    }
}
