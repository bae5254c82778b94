using System.Security.Cryptography;
using System.Text;

namespace ObreNo.Core.Extensions;

/// <summary>
/// 雪花 ID 生成器 (Snowflake ID)
/// </summary>
/// <remarks>
/// 默认位布局（共 63 位有效位，不含符号位）：
/// 1 位符号位（恒为 0 以确保正数）＋ 41 位时间戳（毫秒）＋ 5 位数据中心 ＋ 5 位机器 ＋ 12 位序列号
/// 可调整起始时间（epoch）和位长以适应不同场景。
/// <para>
/// 全局唯一实例（静态）: <see cref="Instance"/>
/// 推荐用法：
/// - 在应用程序 bootstrap 中（例如 <c>Program.Main</c> 或依赖注入配置）设置 <see cref="DatacenterId"/> 和 <see cref="WorkerId"/>，
///   然后在需要生成 ID 的地方使用 <see cref="SnowflakeIdGenerator.Instance"/>。
/// 线程安全性：
/// - 实例方法可跨线程安全使用。全局 <see cref="Instance"/> 可直接在单例上并发调用。
/// 说明：
/// - 默认以毫秒为时间单位。
/// - 若系统时钟回拨超过容忍阈值，生成会抛出异常。
/// </para>
/// </remarks>
public sealed class SnowflakeIdGenerator
{
    /// <summary>
    /// 5 worker bits and 5 datacenter bits give the range 0..31 checked in the constructor. 12
    /// sequence bits allow 4096 IDs per millisecond.
    /// </summary>
    private const int WorkerIdBits = 5;
    private const int DatacenterIdBits = 5;
    private const int SequenceBits = 12;

    /// <summary>
    /// -1 ^ (-1 &lt;&lt; 5) keeps the low five bits, which gives 31.
    /// </summary>
    private const long MaxWorkerId = -1L ^ (-1L << WorkerIdBits);
    private const long MaxDatacenterId = -1L ^ (-1L << DatacenterIdBits);

    private const int WorkerIdShift = SequenceBits;
    private const int DatacenterIdShift = SequenceBits + WorkerIdBits;
    /// <summary>
    /// The shifts are 12, 17 and 22. With elapsed time 1000 ms, datacenter 0, worker 3 and sequence
    /// 5, the ID is 1000&lt;&lt;22 | 3&lt;&lt;12 | 5 = 4194316293.
    /// </summary>
    private const int TimestampLeftShift = SequenceBits + WorkerIdBits + DatacenterIdBits;
    private const long SequenceMask = -1L ^ (-1L << SequenceBits);

    /// <summary>
    /// 默认起始时间戳（UTC 2026-01-01），经过该值后生成的时间差会用于 ID
    /// </summary>
    public const long DefaultEpoch = 1767225600000L; // 2026-01-01 00:00:00 UTC

    /// <summary>
    /// 全局唯一实例（惰性初始化，线程安全）
    /// </summary>
    /// <remarks>
    /// 使用 <see cref="System.Lazy{T}"/> + <c>ExecutionAndPublication</c> 模式保证仅创建一次，
    /// 避免静态构造函数中的异常把整个类型标记为不可用。
    /// </remarks>
    public static SnowflakeIdGenerator Instance => LazyInstance.Value;

    // 使用 Lazy 保证全局实例的线程安全惰性初始化
    private static readonly Lazy<SnowflakeIdGenerator> LazyInstance = new Lazy<SnowflakeIdGenerator>(() =>
    {
        // Every process on the same host name gets the same workerId. Together with datacenter 0,
        // such processes can produce equal IDs unless each sets its own DatacenterId and WorkerId.
        long defaultWorkerId = ComputeDeterministicWorkerId(Environment.MachineName ?? string.Empty);
        return new SnowflakeIdGenerator(0L, defaultWorkerId, DefaultEpoch);
    });

    /// <summary>
    /// 数据中心 ID（0 到 31），可在 bootstrap 中为 <see cref="Instance"/> 设置
    /// </summary>
    public long DatacenterId
    {
        get => _datacenterId;
        set
        {
            if (value < 0 || value > MaxDatacenterId)
                throw new ArgumentOutOfRangeException(nameof(DatacenterId), $"datacenterId 必须在 0 到 {MaxDatacenterId} 之间");
            _datacenterId = value;
        }
    }
    private long _datacenterId;

    /// <summary>
    /// 机器 ID（0 到 31），可在 bootstrap 中为 <see cref="Instance"/> 设置
    /// </summary>
    public long WorkerId
    {
        get => _workerId;
        set
        {
            if (value < 0 || value > MaxWorkerId)
                throw new ArgumentOutOfRangeException(nameof(WorkerId), $"workerId 必须在 0 到 {MaxWorkerId} 之间");
            _workerId = value;
        }
    }
    private long _workerId;

    /// <summary>
    /// 起始时间戳（毫秒）
    /// </summary>
    public long Epoch { get; }

    /// <summary>
    /// <para>Thread-safe via CAS (Compare-And-Swap) using a combined 64-bit
    /// state word that packs both timestamp and sequence atomically.
    /// No lock is required; the retry loop in NextId() handles contention.</para>
    /// </summary>
    private long _state;

    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="datacenterId">数据中心 ID（0 到 31）</param>
    /// <param name="workerId">机器 ID（0 到 31）</param>
    /// <param name="epoch">起始时间戳（毫秒），建议设置为服务首次运行的时间或事先约定的固定值</param>
    /// <exception cref="ArgumentOutOfRangeException">当参数不在允许范围时抛出。</exception>
    public SnowflakeIdGenerator(long datacenterId, long workerId, long epoch = DefaultEpoch)
    {
        // The ranges are checked so the fields cannot spill into neighbouring bit fields of the
        // ID.
        if (workerId < 0 || workerId > MaxWorkerId)
            throw new ArgumentOutOfRangeException(nameof(workerId), $"workerId 必须在 0 到 {MaxWorkerId} 之间");

        if (datacenterId < 0 || datacenterId > MaxDatacenterId)
            throw new ArgumentOutOfRangeException(nameof(datacenterId), $"datacenterId 必须在 0 到 {MaxDatacenterId} 之间");

        DatacenterId = datacenterId;
        WorkerId = workerId;
        // The epoch is not validated. It must be at or before the current time, or the timestamp
        // part becomes negative.
        Epoch = epoch;
    }

    /// <summary>
    /// 创建一个不带显式 workerId/datacenterId 的实例（适合在服务启动时快速创建默认生成器）
    /// 默认使用机器名生成确定性 workerId。
    /// </summary>
    /// <remarks>
    /// 如果与其他进程共享主机名（例如 Docker 容器、Pod 多实例），仍可能 workerId 冲突。
    /// 考虑使用全局 <see cref="Instance"/>，避免多个实例凭空生成相同序列。
    /// </remarks>
    [Obsolete("请使用 SnowflakeIdGenerator.Instance 获取全局单例，避免多实例序列号冲突。")]
    public static SnowflakeIdGenerator CreateDefault()
    {
        long workerId = ComputeDeterministicWorkerId(Environment.MachineName ?? string.Empty);
        return new SnowflakeIdGenerator(datacenterId: 0L, workerId: workerId, epoch: DefaultEpoch);
    }

    /// <summary>
    /// 基于主机名生成确定性的 workerId（0..31）。
    /// 使用 SHA256 的前 4 字节取模得到结果。
    /// </summary>
    private static long ComputeDeterministicWorkerId(string machineName)
    {
        var bytes = Encoding.UTF8.GetBytes(machineName);
        // Only the first 4 bytes of the hash are used. Any two host names whose value mod 32
        // matches share a workerId.
        var hash = SHA256.HashData(bytes);
        uint v = BitConverter.ToUInt32(hash, 0);
        return v % (MaxWorkerId + 1);
    }

    /// <summary>
    /// 生成下一个唯一的 ID（线程安全）
    /// </summary>
    public long NextId()
    {
        long current, now, sequence, newState;
        do
        {
            // Timestamp and sequence are read as one 64-bit word. A CAS on that word publishes
            // both together, so two threads can never take the same pair.
            current = System.Threading.Volatile.Read(ref _state);
            long lastTimestamp = UnpackTimestamp(current);
            long lastSequence = UnpackSequence(current);

            // Each retry reads the clock again, so a thread that loses the CAS uses the newer
            // time.
            now = TimeGen();

            // Clock backward: tolerate small drifts (<= 10ms), reject large ones
            if (now < lastTimestamp)
            {
                long drift = lastTimestamp - now;
                // A backward step of up to 10 ms is absorbed by spinning past the last timestamp.
                // A larger step throws instead of issuing an ID that could repeat.
                if (drift <= ClockBackwardToleranceMs)
                {
                    now = TilNextMillis(lastTimestamp);
                }
                else
                {
                    throw new InvalidOperationException(
                        $"时钟回拨 {drift}ms 超过容忍阈值 {ClockBackwardToleranceMs}ms，" +
                        $"当前时间 {now} 小于上次生成时间 {lastTimestamp}。" +
                        $"请检查系统时间是否被手动调整。");
                }
            }

            if (lastTimestamp == now)
            {
                // Same millisecond -> increment sequence
                sequence = (lastSequence + 1) & SequenceMask;
                // Sequence 4095 + 1 wraps to 0 under the mask, so the call waits for the next
                // millisecond and starts again at 0.
                if (sequence == 0)
                {
                    // Exhausted sequence for this ms, wait for next ms
                    now = TilNextMillis(lastTimestamp);
                    sequence = 0;
                }
            }
            else
            {
                // Different millisecond -> reset sequence
                sequence = 0;
            }

            // The state keeps the absolute time in milliseconds, not the time since the epoch.
            newState = PackState(now, sequence);
        } while (System.Threading.Interlocked.CompareExchange(ref _state, newState, current) != current);

        // The ID is built only after the CAS succeeds, so now and sequence match the state this
        // thread published.
        long id = ((now - Epoch) << TimestampLeftShift)
               | (DatacenterId << DatacenterIdShift)
               | (WorkerId << WorkerIdShift)
               | sequence;

        return id;
    }

    /// <summary>
    /// 获取生成的 ID 的字符串形式（例如用于发送到 JSON）
    /// </summary>
    public string NextIdString() => NextId().ToString();

    /// <summary>
    /// 从给定的 ID 中提取生成时使用的时间戳（返回 DateTimeOffset）
    /// </summary>
    public static DateTimeOffset ExtractTimestampFromId(long id, long epoch = DefaultEpoch)
    {
        // The right shift drops the sequence, worker and datacenter bits. The result is only
        // correct if the same epoch that produced the ID is passed in.
        long timestamp = id >> TimestampLeftShift;
        return DateTimeOffset.FromUnixTimeMilliseconds(timestamp + epoch);
    }

    // --- CAS state packing helpers ---
    // State layout: [timestamp(52 bits) | sequence(12 bits)]
    // This allows atomic read-modify-write of both timestamp and sequence via a single 64-bit CAS.
    private static long PackState(long timestamp, long sequence) =>
        (timestamp << SequenceBits) | (sequence & SequenceMask);

    /// <summary>
    /// An arithmetic shift is safe here because current Unix milliseconds shifted left by 12 stay
    /// positive.
    /// </summary>
    private static long UnpackTimestamp(long state) => state >> SequenceBits;

    private static long UnpackSequence(long state) => state & SequenceMask;

    // 时间回拨容忍阈值（毫秒），不超过此值会等待，超过则抛异常
    private const long ClockBackwardToleranceMs = 10;

    private long TilNextMillis(long lastTimestamp)
    {
        long timestamp = TimeGen();
        // SpinWait(1) keeps the thread busy-waiting. The wait lasts at most about one millisecond
        // plus any allowed clock drift.
        while (timestamp <= lastTimestamp)
        {
            System.Threading.Thread.SpinWait(1);
            timestamp = TimeGen();
        }
        return timestamp;
    }

    private static long TimeGen()
    {
        return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
    }
}
